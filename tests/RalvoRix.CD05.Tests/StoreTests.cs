/*
 * Checks the toolbar's store operations end to end: add, modify, delete, refresh, deploy, clear
 * and close, plus reloading a saved process after the window is reopened. Dialogs the window
 * raises are answered in advance through the Dialogs queue, either by filling the add form or by
 * pressing a button. The store file is then read back through CoreProcessBaseInfo to see what was
 * written. DrawAndAdd builds one process using every node kind and the attributes that have their
 * own XML, so a round trip through the store can be compared string for string.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalvoRix.CA06;
using RalvoRix.CD05;
using RalvoRix.SA07;
using Xunit;

public class StoreTests : StoreTest
{
    private static DataRow[] Stored()
    {
        // Reads the file afresh on each call, so it shows what was saved rather than the window's
        // state.
        return new CoreProcessBaseInfo().loadProcess().Rows.Cast<DataRow>().ToArray();
    }

    private static void AnswerAdd(string name, string notes, DialogResult button)
    {
        // The timer answers the next modal form by filling its name and notes boxes and pressing
        // the button with the given result.
        Dialogs.Answer(f =>
        {
            f.Controls["txtName"].Text = name;
            f.Controls["txtNotes"].Text = notes;
            f.Controls.OfType<Button>().First(b => b.DialogResult == button).PerformClick();
        });
    }

    /// <summary>
    /// Draws a process with every node kind and attribute and adds it under the name.
    /// </summary>
    private static string DrawAndAdd(Designer d, string name)
    {
        string[] tools = { "Start", "Fork", "Task", "State", "Join", "Decision", "End" };
        for (int i = 0; i < tools.Length; i++)
        {
            // Places four shapes per row, 130 apart, with rows 120 apart: Task, at index 2, lands
            // at (280,20), which the XML check in the add test relies on.
            d.Place(tools[i], 20 + 130 * (i % 4), 20 + 120 * (i / 4));
        }
        for (int i = 1; i < tools.Length; i++)
        {
            // Chains each node to the next in the order placed.
            d.Connect(tools[i - 1] + "1", tools[i] + "1");
        }
        // Adds a second link out of Fork1, so Fork1 has two StartShape entries after a reload.
        d.Connect("Fork1", "Join1");
        TaskAttr task = (TaskAttr)d.Shape("Task1").Tag;
        // These attributes are set on the records directly rather than through the grid.
        task.NType = CoreNType.candidate_groups;
        task.Expression = "经理";
        DecisionAttr decision = (DecisionAttr)d.Shape("Decision1").Tag;
        decision.Expression = "#{type == \"年假\" && ok}";
        decision.Lauguage = "juel";
        decision.HandlerClass = "com.example.Choose";
        EndAttr end = (EndAttr)d.Shape("End1").Tag;
        end.Ends = "execution";
        end.State = "completed";
        AnswerAdd(name, "说明", DialogResult.OK);
        // The answer is queued before the click because the add form is modal and the click
        // returns only after the form closes.
        d.Toolbar("ItemAdd");
        return d.Xml();
    }

    [Fact]
    public void AddSavesTheCanvasAndCancelSavesNothing()
    {
        using (Designer d = new Designer())
        {
            d.Place("Start", 20, 20);
            AnswerAdd("不存", "", DialogResult.Cancel);
            d.Toolbar("ItemAdd");
            Assert.Empty(Stored());
            Assert.Empty(d.Processes.Nodes);

            string xml = DrawAndAdd(d, "请假");
            DataRow row = Stored().Single();
            Assert.Equal(new object[] { "请假", xml, "说明" }, new[] { row["NAME"], row["CONTENT"], row["NOTES"] });
            TreeNode node = d.Processes.Nodes.Cast<TreeNode>().Single();
            // The tree node's Name is the stored ID, and its Text is the process name.
            Assert.Equal(new[] { "请假", (string)row["ID"] }, new[] { node.Text, node.Name });
            Assert.Contains("<task g=\"280,20,100,50\" name=\"Task1\" candidate-groups=\"经理\">", xml);
        }
    }

    [Fact]
    public void AfterARestartSelectingAProcessDrawsItAgainWithEveryAttribute()
    {
        string xml;
        using (Designer d = new Designer())
        {
            xml = DrawAndAdd(d, "请假");
        }
        // Stored without the designer, with XML cut short, so that loading it fails.
        new CoreProcessBaseInfo().saveProcess("2", "坏的", "<process name=", "");
        // Clears the add form recorded by the first window, so the checks below see only this
        // window's dialogs.
        Dialogs.Seen.Clear();
        using (Designer d = new Designer())
        {
            Assert.Equal(new[] { "请假", "坏的" }, d.Processes.Nodes.Cast<TreeNode>().Select(n => n.Text));
            d.Processes.SelectedNode = d.Processes.Nodes[0];
            // Reloading gives back exactly the saved XML, and the grid shows the process record
            // with the stored notes as its Description.
            Assert.Equal(xml, d.Xml());
            PlaneAttr plane = Assert.IsType<PlaneAttr>(d.Grid.SelectedObject);
            Assert.Equal(new[] { "请假", "说明" }, new[] { plane.Name, plane.Description });
            TaskAttr task = (TaskAttr)d.Shape("Task1").Tag;
            Assert.Equal(CoreNType.candidate_groups, task.NType);
            Assert.Equal("经理", task.Expression);
            DecisionAttr decision = (DecisionAttr)d.Shape("Decision1").Tag;
            Assert.Equal(new[] { "#{type == \"年假\" && ok}", "juel", "com.example.Choose" }, new[] { decision.Expression, decision.Lauguage, decision.HandlerClass });
            EndAttr end = (EndAttr)d.Shape("End1").Tag;
            Assert.Equal(new[] { "execution", "completed" }, new[] { end.Ends, end.State });
            Assert.Equal(2, ((BaseClsInfo)d.Shape("Fork1").Tag).StartShape.Count);
            Assert.Empty(Dialogs.Seen);

            d.Processes.SelectedNode = d.Processes.Nodes[1];
            // The broken process shows one load error and leaves the canvas empty.
            Assert.StartsWith("加载流程图出错：", Dialogs.Seen.Single());
            Assert.Equal(0, d.Diagram.Model.Shapes.Count);
        }
    }

    [Fact]
    public void ModifyAfterYesStoresTheCanvasAndTheEditedProcessRecordAndAsksForASelection()
    {
        using (Designer d = new Designer())
        {
            string xml = DrawAndAdd(d, "请假");
            d.Toolbar("ItemModify");
            // With nothing selected in the tree, Modify only asks for a selection.
            Assert.Equal("请选择一个要修改的流程！", Dialogs.Seen.Last());
            d.Processes.SelectedNode = d.Processes.Nodes[0];
            d.Place("State", 500, 400);
            // After this click the Name and Description edits reach the process record, as the
            // stored NAME and NOTES below show.
            d.Click(600, 450);
            d.Edit("Name", "年假");
            d.Edit("Description", "新说明");
            Dialogs.Press(DialogResult.No);
            // Answering No leaves the stored content as it was.
            d.Toolbar("ItemModify");
            Assert.Equal(xml, Stored().Single()["CONTENT"]);
            Dialogs.Press(DialogResult.Yes);
            d.Toolbar("ItemModify");
            // The confirmation names the process by the name it had before the edit.
            Assert.Equal("是否确认修改【请假】的流程信息？", Dialogs.Seen.Last());
            DataRow row = Stored().Single();
            Assert.Equal(new object[] { "年假", d.Xml(), "新说明" }, new[] { row["NAME"], row["CONTENT"], row["NOTES"] });
            // The placed State is State2, since State1 came from DrawAndAdd.
            Assert.Contains("name=\"State2\"", d.Xml());
        }
    }

    [Fact]
    public void DeleteAfterYesRemovesTheProcessEverywhere()
    {
        using (Designer d = new Designer())
        {
            DrawAndAdd(d, "请假");
            d.Toolbar("ItemDelete");
            // Delete asks for a selection with the same message as Modify.
            Assert.Equal("请选择一个要修改的流程！", Dialogs.Seen.Last());
            d.Processes.SelectedNode = d.Processes.Nodes[0];
            Dialogs.Press(DialogResult.Yes);
            d.Toolbar("ItemDelete");
            Assert.Empty(Stored());
            Assert.Empty(d.Processes.Nodes);
            Assert.Equal(0, d.Diagram.Model.Shapes.Count);
        }
    }

    [Fact]
    public void RefreshDeployClearAndCloseDoTheirWork()
    {
        using (Designer d = new Designer())
        {
            string xml = DrawAndAdd(d, "请假");
            // Saved behind the window's back, so only Refresh makes it appear.
            new CoreProcessBaseInfo().saveProcess("9", "报销", "<process name=\"报销\"/>", "");
            d.Toolbar("ItemRefresh");
            Assert.Equal(new[] { "请假", "报销" }, d.Processes.Nodes.Cast<TreeNode>().Select(n => n.Text));

            d.Processes.SelectedNode = d.Processes.Nodes[0];
            d.Place("State", 500, 400);
            // A State is placed after the selection, yet the deployed content equals the XML saved
            // earlier, so the deployed definition is not the canvas as edited here.
            d.Toolbar("ItemDeployProcess");
            Assert.Equal(xml, new CoreProcessBaseInfoMonitoring().queryProcessXml("请假").Rows[0]["content"]);

            d.Toolbar("ItemClear");
            Assert.Equal(0, d.Diagram.Model.Shapes.Count);
            Assert.Null(d.Processes.SelectedNode);
            d.Toolbar("ItemClose");
            // Close either disposes the form or hides it.
            Assert.True(d.Form.IsDisposed || !d.Form.Visible);
        }
    }

    [Fact]
    public void AFailingServerLeavesTreeAndCanvasUntouched()
    {
        using (Designer d = new Designer())
        {
            DrawAndAdd(d, "请假");
            d.Processes.SelectedNode = d.Processes.Nodes[0];
            // The store path now names a folder: Store.Load finds no file there and Store.Save
            // cannot write to it, so the Delete and Add below both fail.
            System.Environment.SetEnvironmentVariable("SA07_STORE", Path.GetTempPath());
            Dialogs.Press(DialogResult.Yes);
            d.Toolbar("ItemDelete");
            AnswerAdd("再存", "", DialogResult.OK);
            d.Toolbar("ItemAdd");
            // After both failures, the tree and the canvas are unchanged.
            Assert.Equal(new[] { "请假" }, d.Processes.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(7, d.Diagram.Model.Shapes.Count);
        }
    }
}
