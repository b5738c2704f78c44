/*
 * Checks how the monitoring picture colours a deployed definition from engine history. Each test
 * first deploys a definition through CoreProcessBaseInfo, which creates the store file. It then
 * appends HISTORY and INSTANCE rows to that file as the engine would, and shows UcWorkFlowPic for
 * a process name and instance id to read the diagram model it drew. Red marks visited steps, taken
 * transitions and an ended instance; green shapes and black lines are the untouched colours.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Crainiate.Diagramming;
using Crainiate.Diagramming.Forms;
using RalvoRix.CA06;
using RalvoRix.CD05;
using RalvoRix.SA07;
using Xunit;

public class MonitorTests : StoreTest
{
    /// <summary>
    /// Task1 has two ways out and Decision1 has none, so a taken transition can be told from one
    /// not taken, and a visited shape from one never reached.
    /// </summary>
    private const string Definition = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<process name=\"请假\">"
        + "<start g=\"10,10,100,50\" name=\"Start1\"><transition g=\"0,0\" name=\"to Task1\" to=\"Task1\"/></start>"
        + "<task g=\"200,10,100,50\" name=\"Task1\" assignee=\"张三\"><transition g=\"0,0\" name=\"to State1\" to=\"State1\"/><transition g=\"0,0\" name=\"to End1\" to=\"End1\"/></task>"
        + "<state g=\"200,150,100,50\" name=\"State1\"><transition g=\"0,0\" name=\"to End1\" to=\"End1\"/></state>"
        + "<decision g=\"10,150,100,50\" name=\"Decision1\"/>"
        + "<end g=\"400,150,100,50\" name=\"End1\"/></process>";

    /// <summary>
    /// Writes what the workflow engine writes: history rows and the instance's state.
    /// </summary>
    private void Engine(string instance, string state, params string[][] steps)
    {
        // Loads the existing store file, so deployProcess must have run first; the element names
        // match Store's columns, so Store.Load reads these rows back.
        XDocument store = XDocument.Load(StorePath);
        foreach (string[] step in steps)
        {
            // Each step holds the activity name, begin date, end date and transition taken, in
            // that order.
            store.Root.Add(new XElement("HISTORY", new XElement("INSTANCEID", instance), new XElement("ACTIVITYNAME", step[0]),
                new XElement("BEGINDATE", step[1]), new XElement("ENDDATE", step[2]), new XElement("TRANSITIONNAME", step[3])));
        }
        store.Root.Add(new XElement("INSTANCE", new XElement("ID", instance), new XElement("STATE", state)));
        store.Save(StorePath);
    }

    private static Model Show(string name, string instance)
    {
        Form form = new Form();
        // The properties are set before Show, and the model is read after it, once the control has
        // drawn.
        UcWorkFlowPic pic = new UcWorkFlowPic { ob = new OpeBase(), ProcessName = name, ProcessInstanceId = instance };
        form.Controls.Add(pic);
        form.Show();
        Model model = ((Diagram)typeof(UcWorkFlowPic).GetField("diagram1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pic)).Model;
        form.Dispose();
        return model;
    }

    private static Shape Step(Model model, string name)
    {
        return model.Shapes.Select(s => s.Value).Single(s => s.Label.Text == name);
    }

    /// <summary>
    /// Gives the border colours of the links leaving a step, in the model's line order.
    /// </summary>
    private static Color[] LinkColors(Model model, string from)
    {
        return model.Lines.Select(l => (Link)l.Value).Where(l => l.Start.Shape == Step(model, from)).Select(l => l.BorderColor).ToArray();
    }

    [Fact]
    public void MonitorColorsVisitedStepsTakenTransitionsAndTheEndedInstance()
    {
        new CoreProcessBaseInfo().deployProcess("请假", Definition);
        Engine("请假.1", "ended", new[] { "Task1", "2026-01-05 09:00", "2026-01-05 10:00", "to State1" },
            new[] { "State1", "2026-01-05 10:00", "2026-01-06 08:00", "to End1" });
        Model model = Show("请假", "请假.1");

        // Start1 and its link are red although no history row names Start1.
        Assert.Equal(Color.Red, Step(model, "Start1").BorderColor);
        Assert.Equal(new[] { Color.Red }, LinkColors(model, "Start1"));
        Shape task = Step(model, "Task1");
        Assert.Equal(new[] { Color.Red, Color.Red }, new[] { task.BorderColor, task.BackColor });
        Assert.Equal("开始时间：2026-01-05 09:00\n结束时间：2026-01-05 10:00", task.Tooltip);
        // Of Task1's two links, only the one named in its history row, to State1, is red.
        Assert.Equal(new[] { Color.Red, Color.Black }, LinkColors(model, "Task1"));
        // State1 is outlined red but keeps a white fill, unlike Task1.
        Assert.Equal(new[] { Color.Red, Color.White }, new[] { Step(model, "State1").BorderColor, Step(model, "State1").BackColor });
        Assert.Equal(new[] { Color.Red }, LinkColors(model, "State1"));
        // End1 is red because the instance state is ended; Decision1, never visited, stays green.
        Assert.Equal(Color.Red, Step(model, "End1").BorderColor);
        Assert.Equal(Color.Green, Step(model, "Decision1").BorderColor);
    }

    [Fact]
    public void TheEndStaysGreenUntilEndedAndNoHistoryOrNoDefinitionShowsNothingRed()
    {
        new CoreProcessBaseInfo().deployProcess("请假", Definition);
        // This active instance's Task1 has no end date and no transition taken.
        Engine("请假.2", "active", new[] { "Task1", "2026-01-05 09:00", "", "" });
        Model model = Show("请假", "请假.2");
        Assert.Equal(Color.Red, Step(model, "Task1").BorderColor);
        Assert.Equal(new[] { Color.Black, Color.Black }, LinkColors(model, "Task1"));
        Assert.Equal(Color.Green, Step(model, "End1").BorderColor);

        // An instance with no history and no INSTANCE row still draws all five shapes, none of
        // them red.
        model = Show("请假", "请假.3");
        Assert.All(model.Shapes, s => Assert.Equal(Color.Green, s.Value.BorderColor));
        Assert.All(model.Lines, l => Assert.Equal(Color.Black, l.Value.BorderColor));
        Assert.Equal(5, model.Shapes.Count);

        // A name with no deployed definition draws nothing and shows no dialog.
        Assert.Equal(0, Show("报销", "报销.1").Shapes.Count);
        Assert.Empty(Dialogs.Seen);
    }
}
