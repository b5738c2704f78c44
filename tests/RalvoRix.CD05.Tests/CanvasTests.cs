/*
 * Drives the real designer window through the Designer harness to check canvas editing: placing
 * shapes from the palette, connecting them with transitions, showing records in the property grid,
 * renaming, dragging shapes and link ends, and deleting. Each test places a shape by clicking
 * where its top-left corner should go, then reaches it by its generated name. It checks both the
 * diagram model and the XML that processToXml builds from it. A change in how shapes are keyed,
 * how link keys are kept in the StartShape and EndShape lists, or how the XML is written therefore
 * shows up here.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Crainiate.Diagramming;
using RalvoRix.CA06;
using RalvoRix.CD05;
using Xunit;

public class CanvasTests : StoreTest
{
    /// <summary>
    /// Single throws unless exactly one link runs from the first named shape to the second, so this
    /// lookup also checks for duplicate links.
    /// </summary>
    private static Link Line(Designer d, string from, string to)
    {
        return d.Diagram.Model.Lines.Select(l => (Link)l.Value).Single(l => l.Start.Shape == d.Shape(from) && l.End.Shape == d.Shape(to));
    }

    /// <summary>
    /// Takes the midpoint of the link's two ends, truncated to whole pixels, as a point a click on
    /// the link hits; for example, ends at (120,45) and (250,45) give (185,45).
    /// </summary>
    private static Point Middle(Link link)
    {
        return new Point((int)((link.Start.Location.X + link.End.Location.X) / 2), (int)((link.Start.Location.Y + link.End.Location.Y) / 2));
    }

    [Fact]
    public void PlacingNamesShapesByKindAndCountAndRefusesASecondStart()
    {
        using (Designer d = new Designer())
        {
            d.Place("Start", 20, 20);
            // A second Start is refused, which is why no Start2 appears among the keys checked
            // below.
            d.Place("Start", 20, 200);
            d.Place("Task", 200, 20);
            d.Place("Task", 200, 120);
            d.Place("Decision", 350, 20);
            d.Place("End", 350, 200);
            // Placing a shape clears the palette selection, so each Place picks its tool again.
            Assert.Null(d.Palette.SelectedNode);
            Assert.Equal(new[] { "Decision1", "End1", "Start1", "Task1", "Task2" }, d.Diagram.Model.Shapes.Select(s => s.Key).OrderBy(k => k));
            Shape task = d.Shape("Task2");
            // The click point becomes the shape's location, its top-left corner.
            Assert.Equal(new PointF(200, 120), task.Location);
            Assert.Equal(Color.Green, task.BorderColor);
            Assert.Equal("Task2", task.Label.Text);
            Assert.NotNull(task.Image);
            Assert.IsType<TaskAttr>(task.Tag);
            Assert.IsType<DecisionAttr>(d.Shape("Decision1").Tag);
            Assert.IsType<EndAttr>(d.Shape("End1").Tag);

            // (250,45) is the centre of Task1, which sits at (200,20) and is 100 by 50, so this
            // click shows Task1's record in the grid for the edit that follows.
            d.Click(250, 45);
            d.Edit("Name", "Task3");
            // After the rename, the Task names in use are Task2 and Task3, and the next Task comes
            // out as Task4 rather than a name that is already taken.
            d.Place("Task", 200, 220);
            Assert.Equal(new PointF(200, 220), d.Shape("Task4").Location);
        }
    }

    [Fact]
    public void ConnectingTwoShapesAddsOneLabelledLinkAndRefusesTheSameDirectionTwice()
    {
        using (Designer d = new Designer())
        {
            d.Place("Start", 20, 20);
            d.Place("Task", 250, 20);
            d.Palette.SelectedNode = d.Palette.Nodes["Transition"];
            d.Click(70, 45);
            // Clicking the same shape twice with the transition tool adds no line.
            d.Click(70, 45);
            Assert.Equal(0, d.Diagram.Model.Lines.Count);
            d.Click(300, 45);
            Link link = Line(d, "Start1", "Task1");
            Assert.Equal("to Task1", link.Label.Text);
            Assert.IsType<Arrow>(link.End.Marker);
            Assert.Null(d.Palette.SelectedNode);

            // Connecting the same pair in the same direction again is refused, while the reverse
            // direction below makes a second link.
            d.Connect("Start1", "Task1");
            Assert.Equal(1, d.Diagram.Model.Lines.Count);
            // The link's key is stored on both ends: in the source's StartShape and in the
            // target's EndShape.
            Assert.Equal(new object[] { link.Key }, ((BaseClsInfo)d.Shape("Start1").Tag).StartShape.ToArray());
            Assert.Equal(new object[] { link.Key }, ((BaseClsInfo)d.Shape("Task1").Tag).EndShape.ToArray());
            d.Connect("Task1", "Start1");
            Assert.Equal(2, d.Diagram.Model.Lines.Count);
            Assert.Contains("name=\"to Task1\" to=\"Task1\"/>", d.Xml());
        }
    }

    [Fact]
    public void ClickingShowsTheRecordAndRenamingRelabelsAndRetargets()
    {
        using (Designer d = new Designer())
        {
            d.Place("Start", 20, 20);
            d.Place("Task", 250, 20);
            d.Connect("Start1", "Task1");
            Link link = Line(d, "Start1", "Task1");
            // A click on empty space shows the process record itself.
            d.Click(600, 300);
            Assert.IsType<PlaneAttr>(d.Grid.SelectedObject);
            d.Click(Middle(link).X, Middle(link).Y);
            Assert.Same(link.Tag, d.Grid.SelectedObject);
            d.Click(300, 45);
            Assert.Same(d.Shape("Task1").Tag, d.Grid.SelectedObject);

            // Renaming a shape through the grid changes its key, its label and the To of
            // transitions that point at it.
            d.Edit("Name", "审批");
            Assert.Equal("审批", d.Shape("审批").Label.Text);
            Assert.Equal("审批", ((Transition)link.Tag).To);
            d.Click(Middle(link).X, Middle(link).Y);
            d.Edit("Name", "提交");
            Assert.Equal("提交", link.Label.Text);
            Assert.Contains("name=\"提交\" to=\"审批\"", d.Xml());

            // With the diagram scrolled down by 30, a click given in client coordinates must be
            // offset by the scroll value to land on the link, so this checks that hit testing adds
            // the scroll position back.
            d.Diagram.AutoScrollPosition = new Point(0, 30);
            d.Click(600, 300);
            d.Click(Middle(link).X, Middle(link).Y - d.Diagram.VerticalScroll.Value);
            Assert.Same(link.Tag, d.Grid.SelectedObject);
        }
    }

    [Fact]
    public void DraggingMovesAShapeAndALinkEndRetargetsOrGoesBack()
    {
        using (Designer d = new Designer())
        {
            d.Place("Start", 20, 20);
            d.Place("Task", 250, 20);
            d.Place("State", 250, 200);
            d.Connect("Start1", "Task1");
            // The drag moves by (20,50), so Start1 goes from (20,20) to (40,70); the g attribute
            // carries the location followed by the size.
            d.Drag(70, 45, 90, 95);
            Assert.Equal(new PointF(40, 70), d.Shape("Start1").Location);
            Assert.Contains("<start g=\"40,70,100,50\"", d.Xml());

            Link link = Line(d, "Start1", "Task1");
            Point end = Point.Round(link.End.Location);
            // (300,225) is the centre of State1, and dropping the end there retargets the link's
            // To, its label and the EndShape lists of both shapes.
            d.Drag(end.X, end.Y, 300, 225);
            Transition transition = (Transition)link.Tag;
            Assert.Equal("State1", transition.To);
            Assert.Equal("to State1", link.Label.Text);
            Assert.Empty(((BaseClsInfo)d.Shape("Task1").Tag).EndShape);
            Assert.Contains(link.Key, ((BaseClsInfo)d.Shape("State1").Tag).EndShape.Cast<string>());

            end = Point.Round(link.End.Location);
            // A drop on empty space puts the end back on the shape it was attached to.
            d.Drag(end.X, end.Y, 600, 400);
            Assert.Same(d.Shape("State1"), link.End.Shape);
            Assert.Contains("name=\"to State1\" to=\"State1\"", d.Xml());

            Point start = Point.Round(link.Start.Location);
            // Moving the start onto Task1 puts the transition under Task1's element, with the
            // start point as its g, while it still points at State1.
            d.Drag(start.X, start.Y, 300, 45);
            Assert.Same(d.Shape("Task1"), link.Start.Shape);
            Assert.Empty(((BaseClsInfo)d.Shape("Start1").Tag).StartShape);
            Assert.Contains("name=\"Task1\">\n\t\t<transition g=\"" + link.Start.Location.X + "," + link.Start.Location.Y + "\" name=\"to State1\" to=\"State1\"/>", d.Xml());
        }
    }

    [Fact]
    public void DeleteRemovesALinkOrANodeWithItsLinksAndLaterKeysStayUnique()
    {
        using (Designer d = new Designer())
        {
            d.Place("Start", 20, 20);
            d.Place("Task", 250, 20);
            d.Place("End", 250, 200);
            d.Place("Task", 500, 20);
            d.Connect("Start1", "Task1");
            d.Connect("Task1", "End1");
            d.Connect("Task2", "End1");
            Link first = Line(d, "Start1", "Task1");
            // Selects the Start1 to Task1 link by clicking its midpoint, so the Delete key removes
            // only that link.
            d.Click(Middle(first).X, Middle(first).Y);
            d.Delete();
            Assert.Equal(2, d.Diagram.Model.Lines.Count);
            Assert.DoesNotContain(first, d.Diagram.Model.Elements);
            Assert.Empty(((BaseClsInfo)d.Shape("Start1").Tag).StartShape);
            Assert.DoesNotContain("to=\"Task1\"", d.Xml());

            // Deleting Task1 also removes its link to End1; the 4 elements left are Start1, End1,
            // Task2 and the link from Task2 to End1.
            d.Click(300, 45);
            d.Delete();
            Assert.Null(d.Shape("Task1"));
            Assert.Equal(1, d.Diagram.Model.Lines.Count);
            Assert.Equal(1, ((BaseClsInfo)d.Shape("End1").Tag).EndShape.Count);
            Assert.Equal(4, d.Diagram.Model.Elements.Count());
            Assert.DoesNotContain("Task1", d.Xml());

            // A new link and a new Task after the deletions must sit beside the ones still
            // present, which the counts below check.
            d.Connect("Start1", "End1");
            d.Place("Task", 250, 20);
            Assert.Equal(2, d.Diagram.Model.Lines.Count);
            Assert.Equal(2, d.Diagram.Model.Shapes.Count(s => s.Value.Tag is TaskAttr));
            // The new transition is Start1's only child, because its first one was deleted.
            Assert.Contains("name=\"to End1\" to=\"End1\"/>\n\t</start>", d.Xml());
        }
    }
}
