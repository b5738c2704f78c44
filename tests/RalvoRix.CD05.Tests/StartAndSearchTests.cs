/*
 * Checks the designer's start-up, the search over the process tree, and OpeBase, the call layer
 * that reaches the server classes by their names.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RalvoRix.CA06;
using RalvoRix.CD05;
using RalvoRix.SA07;
using Xunit;

public class StartAndSearchTests : StoreTest
{
    [Fact]
    public void StartOpensTheWindowWithItsPartsAndFillsTheTreeFromTheServer()
    {
        // Saved before the window opens, so the tree is filled from the store at start-up.
        new CoreProcessBaseInfo().saveProcess("1", "请假流程", "<process name=\"请假流程\"/>", "");
        using (Designer d = new Designer())
        {
            Assert.True(d.Form.Visible);
            Assert.Equal(new[] { "Select", "Start", "State", "End", "Fork", "Join", "Decision", "Task", "Transition" },
                d.Palette.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.True(d.Diagram.Visible && d.Grid.Visible && d.Get<ToolStrip>("toolStrip1").Items.Count == 7);
            Assert.Equal("请假流程", d.Processes.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Empty(Dialogs.Seen);
        }
    }

    [Fact]
    public void SearchSelectsTheFirstMatchTellsWhenNoneAndIgnoresAnEmptyBox()
    {
        using (Designer d = new Designer())
        {
            // The nodes are added straight to the tree, so the search runs without any store.
            d.Processes.Nodes.Add("报销流程");
            d.Processes.Nodes.Add("请假流程");
            d.Processes.Nodes.Add("请假流程二");
            UcSearch search = (UcSearch)typeof(ucWorkFlow).GetField("ucSearch1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(d.Get<ucWorkFlow>("ucWorkFlow1"));

            // A box holding only spaces neither selects a node nor shows a warning.
            search.txtSearch.Text = "  ";
            search.btnSearch.PerformClick();
            Assert.Null(d.Processes.SelectedNode);
            search.txtSearch.Text = "请假";
            search.btnSearch.PerformClick();
            // Both later nodes contain the text, and the first one in tree order is chosen.
            Assert.Same(d.Processes.Nodes[1], d.Processes.SelectedNode);
            Assert.Empty(Dialogs.Seen);
            search.txtSearch.Text = "出差";
            search.btnSearch.PerformClick();
            // No match shows a single message box and keeps the earlier selection.
            Assert.Equal(new[] { "未找到指定项" }, Dialogs.Seen);
            Assert.Same(d.Processes.Nodes[1], d.Processes.SelectedNode);
        }
    }

    [Fact]
    public void FindNodeSearchesDepthFirst()
    {
        TreeNode root = new TreeNode("root");
        TreeNode first = root.Nodes.Add("first");
        TreeNode deep = first.Nodes.Add("match deep");
        root.Nodes.Add("match shallow");
        // The child of first is reached before root's second child, and root itself is tested
        // first, as "oo" in "root" shows; matching is by substring.
        Assert.Same(deep, new UcSearch().FindNode(root, "match"));
        Assert.Same(root, new UcSearch().FindNode(root, "oo"));
        Assert.Null(new UcSearch().FindNode(root, "none"));
    }

    [Fact]
    public void OpeBaseFillsTheTableInPlaceAndSetsMinusOneOnAnyFailure()
    {
        new CoreProcessBaseInfo().saveProcess("1", "p", "<process/>", "n");
        DataTable table = new DataTable();
        // ServerName is the full class name and MethodName its method; the result rows go into the
        // table passed in, which is checked below.
        CoreClientParam load = new CoreClientParam { ServerName = "RalvoRix.SA07.CoreProcessBaseInfo", MethodName = "loadProcess", SourceDataTable = table };
        Assert.Equal(0, new OpeBase().ExecuteQueryToDataTable(load).ReturnCode);
        Assert.Equal("p", table.Rows.Cast<DataRow>().Single()["NAME"]);

        CoreClientParam noClass = new CoreClientParam { ServerName = "RalvoRix.SA07.NoSuchService", MethodName = "loadProcess" };
        // Passes one argument where saveProcess takes four.
        CoreClientParam throws = new CoreClientParam { ServerName = "RalvoRix.SA07.CoreProcessBaseInfo", MethodName = "saveProcess", ServerParams = new object[] { "1" } };
        // Both an unknown class and a failing call give ReturnCode -1.
        Assert.Equal(-1, new OpeBase().ExecuteQuery(noClass).ReturnCode);
        Assert.Equal(-1, new OpeBase().ExecuteNonQuery(throws).ReturnCode);
    }
}
