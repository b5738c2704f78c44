using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crainiate.Diagramming;
using Crainiate.Diagramming.Forms;
using RalvoRix.CD05;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Answers modal dialogs from a timer that ticks inside their message loop: each one is recorded
/// in Seen (a message box by its text) and given the next queued answer, or closed.
/// </summary>
public static class Dialogs
{
    public static readonly List<string> Seen = new List<string>();
    private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
    private static readonly HashSet<Form> handled = new HashSet<Form>();
    private static Timer timer;

    /// <summary>
    /// Starts afresh on the calling thread: a Windows Forms timer ticks only on the thread that
    /// started it, and each test class may run on another.
    /// </summary>
    public static void Reset()
    {
        Seen.Clear();
        answers.Clear();
        if (timer != null) timer.Dispose();
        timer = new Timer { Interval = 20 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(text == null ? form.Text : (string)text.GetValue(form));
                if (answers.Count > 0) answers.Dequeue()(form); else form.Close();
            }
        };
        timer.Start();
    }

    public static void Answer(Action<Form> answer)
    {
        answers.Enqueue(answer);
    }

    /// <summary>
    /// Queues a press of the dialog's button that gives this result (Mono's message box buttons
    /// are known by their text).
    /// </summary>
    public static void Press(DialogResult result)
    {
        Answer(f => f.Controls.OfType<Button>().First(b => b.DialogResult == result || b.Text == result.ToString()).PerformClick());
    }
}

/// <summary>
/// Each test gets its own empty store file and a fresh dialog record.
/// </summary>
public abstract class StoreTest : IDisposable
{
    protected readonly string StorePath = Path.Combine(Path.GetTempPath(), "sa07-" + Guid.NewGuid().ToString("N") + ".xml");

    protected StoreTest()
    {
        Environment.SetEnvironmentVariable("SA07_STORE", StorePath);
        Dialogs.Reset();
    }

    public virtual void Dispose()
    {
        File.Delete(StorePath);
    }
}

/// <summary>
/// The real FrmWorkFlowDesign, shown as Program shows it, with its parts reached by name and the
/// diagram's mouse and key events raised as the control raises them.
/// </summary>
public class Designer : IDisposable
{
    private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    public readonly FrmWorkFlowDesign Form = new FrmWorkFlowDesign();

    public Designer()
    {
        Form.Show();
    }

    public T Get<T>(string field)
    {
        return (T)typeof(FrmWorkFlowDesign).GetField(field, Any).GetValue(Form);
    }

    public Diagram Diagram { get { return Get<Diagram>("diagram1"); } }
    public TreeView Palette { get { return Get<TreeView>("treeCom"); } }
    public TreeView Processes { get { return Get<ucWorkFlow>("ucWorkFlow1").treeView1; } }
    public PropertyGrid Grid { get { return Get<PropertyGrid>("propertyGrid1"); } }

    public object Call(string method, params object[] args)
    {
        return typeof(FrmWorkFlowDesign).GetMethod(method, Any).Invoke(Form, args);
    }

    public string Xml()
    {
        return (string)Call("processToXml");
    }

    public Shape Shape(string name)
    {
        return (Shape)Call("findShape", name);
    }

    public void Mouse(string what, int x, int y)
    {
        typeof(Control).GetMethod("OnMouse" + what, Any).Invoke(Diagram, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    public void Click(int x, int y)
    {
        Mouse("Down", x, y);
        Mouse("Up", x, y);
    }

    public void Drag(int x, int y, int toX, int toY)
    {
        Mouse("Down", x, y);
        Mouse("Move", toX, toY);
        Mouse("Up", toX, toY);
    }

    public void Place(string tool, int x, int y)
    {
        Palette.SelectedNode = Palette.Nodes[tool];
        Click(x, y);
    }

    public void Connect(string from, string to)
    {
        Palette.SelectedNode = Palette.Nodes["Transition"];
        Click(Center(Shape(from)).X, Center(Shape(from)).Y);
        Click(Center(Shape(to)).X, Center(Shape(to)).Y);
    }

    public static System.Drawing.Point Center(Shape shape)
    {
        return new System.Drawing.Point((int)(shape.Location.X + shape.Width / 2), (int)(shape.Location.Y + shape.Height / 2));
    }

    /// <summary>
    /// Sets a property of the record the grid shows and raises PropertyValueChanged as the grid does.
    /// </summary>
    public void Edit(string property, object value)
    {
        object record = Grid.SelectedObject;
        System.ComponentModel.PropertyDescriptor descriptor = System.ComponentModel.TypeDescriptor.GetProperties(record)[property];
        object old = descriptor.GetValue(record);
        descriptor.SetValue(record, value);
        typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", Any).Invoke(Grid, new object[] { new PropertyValueChangedEventArgs(null, old) });
    }

    public void Delete()
    {
        typeof(Control).GetMethod("OnKeyUp", Any).Invoke(Diagram, new object[] { new KeyEventArgs(Keys.Delete) });
    }

    /// <summary>
    /// Raises ItemClicked as a click on the button does (Mono's PerformClick does not).
    /// </summary>
    public void Toolbar(string item)
    {
        ToolStrip strip = Get<ToolStrip>("toolStrip1");
        typeof(ToolStrip).GetMethod("OnItemClicked", Any).Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(strip.Items[item]) });
    }

    public void Dispose()
    {
        Form.Dispose();
    }
}
