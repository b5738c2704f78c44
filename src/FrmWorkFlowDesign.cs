/*
 * Lets a user draw a workflow diagram on a Crainiate canvas, save it as jPDL XML through a server
 * service, and load it back. The palette tree treeCom picks the tool, and the mouse handlers on
 * diagram1 either place a shape, build a link over two clicks, or reattach a dragged link. Every
 * shape and link carries a BaseClsInfo (or subclass) in its Tag. Its CKey is the key in the model
 * collections, and its StartShape and EndShape lists hold the keys of the links leaving and
 * entering that shape. processToXml and bodyXml walk those lists to write XML, while xmlToProcess
 * and genLoadShape rebuild shapes first and links second. The process list in
 * ucWorkFlow1.treeView1 keeps each saved process's XML in a TreeNodeTagInfo, and the toolbar sends
 * it to server methods by name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using RalvoRix.CA06;

using Crainiate.Diagramming;
using Crainiate.Diagramming.Collections;
using Infragistics.Win.Misc;

namespace RalvoRix.CD05
{
    /// <summary>
    /// 描述：工作流流程设计器窗体
    /// </summary>
    public class FrmWorkFlowDesign : FrmBase
    {
        #region 控件及变量
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private TreeView treeCom;
        private Crainiate.Diagramming.Forms.Diagram diagram1;
        public ImageList imageList1;
        private PropertyGrid propertyGrid1;
        private ImageList imageList2;
        private ucWorkFlow ucWorkFlow1;
        private Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton ItemAdd;
        private ToolStripButton ItemModify;
        private ToolStripButton ItemDelete;
        private ToolStripButton ItemClose;
        private ToolStripButton ItemRefresh;
        private ToolStripButton ItemClear;
        private ToolStripButton ItemDeployProcess;
        private IContainer components = null;
        /// <summary>
        /// Link being built in Transition mode: MouseDown sets it on the first click on a shape and
        /// clears it after the second click on another shape, so it is non-null only while a link
        /// is pending.
        /// </summary>
        Crainiate.Diagramming.Link connector = null;
        /// <summary>
        /// Snapshot of the pressed link's start shape, taken at MouseDown; MouseUp compares it with
        /// the link's current start to see whether the start was moved.
        /// </summary>
        Crainiate.Diagramming.Shape shapeBegBak = null;
        /// <summary>
        /// Snapshot of the pressed link's end shape, taken at MouseDown; MouseUp uses it to detect
        /// a moved end or to restore an end dropped on empty canvas.
        /// </summary>
        Crainiate.Diagramming.Shape shapeEndBak = null;
        /// <summary>
        /// The link pressed at MouseDown in select mode, or null; MouseUp does its drag handling
        /// only when this is set.
        /// </summary>
        Crainiate.Diagramming.Link linkbak = null;

        /// <summary>
        /// Each link removed with the Delete key is appended here before it leaves the model.
        /// </summary>
        ArrayList backup = new ArrayList();
        #endregion

        #region 类实例化
        /// <summary>
        /// The canvas Tag holds the process-level PlaneAttr, which the property grid shows for
        /// clicks on empty canvas and which processToXml reads for the root element.
        /// </summary>
        public FrmWorkFlowDesign()
        {
            InitializeComponent();
            PlaneAttr plane = new PlaneAttr();
            plane.Name = "";
            // CKey "plane" and Type plane mark this object, so the property-change and Delete
            // handlers can tell it apart from shapes and links.
            plane.CKey = "plane";
            plane.Type = CoreNodeType.plane;
            diagram1.Tag = plane;
        }
        #endregion

        #region 窗体载入事件
        /// <summary>
        /// Hooks the process list's selection, sets up the canvas and fills the list from the
        /// server.
        /// </summary>
        private void FrmWorkFlowDesign_Load(object sender, EventArgs e)
        {
            // A failure to subscribe is swallowed so that the canvas setup and the process list
            // still load.
            try
            {
                ucWorkFlow1.treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            }
            catch { }
            // Paging is switched off here even though the designer turns it on, so the canvas is
            // one scrolling surface.
            diagram1.Paging.Enabled = false;
            diagram1.Model.ApplyTheme(Crainiate.Diagramming.Themes.PowerPoint);
            diagram1.Refresh();
            // loadProcess clears the canvas and rebuilds the process list.
            loadProcess();
        }
        #endregion

        #region 流程设计区域事件
        //释放鼠标事件
        private void diagram1_MouseUp(object sender, MouseEventArgs e)
        {
            // With no palette node or "Select" chosen, this finishes a link drag started in
            // MouseDown; otherwise it drops a new shape of the chosen kind at the pointer.
            TreeNode tn = treeCom.SelectedNode;
            if (tn == null || tn.Name == "Select")
            {

                // linkbak is set only when MouseDown hit a link, so a plain shape click or an
                // empty-canvas click does nothing here.
                if (linkbak != null)
                {
                    // If the end was released away from any shape, End.Shape is null, and the end
                    // is put back on the shape it had at MouseDown.
                    if (linkbak.End.Shape == null)
                    {
                        linkbak.End.Shape = shapeEndBak;
                        diagram1.Refresh();
                    }
                    else if (linkbak.Start.Shape == null)
                    {
                        // The same restore for a start released on empty canvas, using the start
                        // shape saved at MouseDown.
                        linkbak.Start.Shape = shapeBegBak;
                        diagram1.Refresh();
                    }
                    else
                    {
                        // The end now sits on a different shape. The transition is renamed after
                        // the new target, its key moves from the old target's EndShape list to the
                        // new one, and bodyXml and Delete then see the new wiring. For example, a
                        // link "to State1" dropped onto Task2 becomes "to Task2" with To =
                        // "Task2".
                        if (linkbak.End.Shape != shapeEndBak)
                        {
                            Transition transition = linkbak.Tag as Transition;
                            transition.Name = "to " + linkbak.End.Shape.Label.Text;
                            transition.Type = CoreNodeType.Transition;
                            transition.To = linkbak.End.Shape.Label.Text;
                            // G stores the start point as "x,y" and is written as the transition's
                            // g attribute.
                            transition.G = linkbak.Start.Location.X + "," + linkbak.Start.Location.Y;
                            linkbak.Label = new Crainiate.Diagramming.Label("to " + linkbak.End.Shape.Label.Text);
                            BaseClsInfo endshape = linkbak.End.Shape.Tag as BaseClsInfo;
                            BaseClsInfo backshape = shapeEndBak.Tag as BaseClsInfo;
                            // The key is removed only when the old target still lists it, so the
                            // list does not throw on a missing key.
                            if (backshape.EndShape.Contains(transition.CKey))
                            {
                                backshape.EndShape.Remove(transition.CKey);
                                shapeEndBak.Tag = backshape;
                            }
                            // The new target records the link as incoming, which Delete uses to
                            // remove the link with the shape.
                            endshape.EndShape.Add(transition.CKey);
                            linkbak.Tag = transition;
                        }
                        else if (linkbak.Start.Shape != shapeBegBak)
                        {
                            // The start was dragged onto another shape: the key moves from the old
                            // source's StartShape list to the new one, so bodyXml writes the
                            // transition under the shape it now leaves.
                            Transition transition = linkbak.Tag as Transition;
                            transition.G = linkbak.Start.Location.X + "," + linkbak.Start.Location.Y;
                            (shapeBegBak.Tag as BaseClsInfo).StartShape.Remove(transition.CKey);
                            (linkbak.Start.Shape.Tag as BaseClsInfo).StartShape.Add(transition.CKey);
                        }
                    }
                    // The link stays movable so it can be dragged again.
                    linkbak.AllowMove = true;
                }

            }
            else
            {
                // Client coordinates; genShape adds the scroll offsets to place the shape on the
                // canvas.
                Point point = new Point(e.X, e.Y);
                switch (tn.Name)
                {
                    case "Start":
                        {
                            BaseClsInfo process = new BaseClsInfo();
                            process.Type = CoreNodeType.Start;
                            // Only one Start shape may exist, so a second Start drop adds nothing;
                            // MouseMove shows a No cursor in that case.
                            if (!isExistShape(CoreNodeType.Start))
                            {
                                genShape(global::RalvoRix.CD05.Properties.Resources.开始, point, process);
                            }
                            break;
                        }
                    // The remaining cases each build the matching attribute object, set its Type
                    // and hand it to genShape with the bitmap for that kind.
                    case "State":
                        {
                            BaseClsInfo state = new BaseClsInfo();
                            state.Type = CoreNodeType.State;
                            genShape(global::RalvoRix.CD05.Properties.Resources.状态, point, state);
                        }
                        break;
                    case "End":
                        {
                            // End, Decision and Task use subclasses so their extra attributes
                            // appear in the property grid and reach bodyXml.
                            EndAttr process = new EndAttr();
                            process.Type = CoreNodeType.End;
                            genShape(global::RalvoRix.CD05.Properties.Resources.结束, point, process);
                            break;
                        }
                    case "Fork":
                        {
                            BaseClsInfo process = new BaseClsInfo();
                            process.Type = CoreNodeType.Fork;
                            genShape(global::RalvoRix.CD05.Properties.Resources.分叉, point, process);
                            break;
                        }
                    case "Join":
                        {
                            BaseClsInfo process = new BaseClsInfo();
                            process.Type = CoreNodeType.Join;
                            genShape(global::RalvoRix.CD05.Properties.Resources.合并, point, process);
                            break;
                        }
                    case "Decision":
                        {
                            DecisionAttr process = new DecisionAttr();
                            process.Type = CoreNodeType.Decision;
                            genShape(global::RalvoRix.CD05.Properties.Resources.决策, point, process);
                            break;
                        }
                    case "Node":
                        {
                            BaseClsInfo process = new BaseClsInfo();
                            process.Type = CoreNodeType.Node;
                            genShape(global::RalvoRix.CD05.Properties.Resources.任务节点, point, process);
                            break;
                        }
                    case "Task":
                        {
                            TaskAttr process = new TaskAttr();
                            process.Type = CoreNodeType.Task;
                            genShape(global::RalvoRix.CD05.Properties.Resources.任务节点, point, process);
                            break;
                        }

                    default:
                        break;
                }
                // The Transition tool stays selected because a link needs a second click in
                // MouseDown; every other tool drops back to selection after one placement.
                if (tn.Name != "Transition")
                {
                    treeCom.SelectedNode = null;
                }
                // The theme is re-applied and the canvas repainted so the new shape shows in the
                // common style.
                diagram1.Paging.Enabled = false;
                diagram1.Model.ApplyTheme(Crainiate.Diagramming.Themes.PowerPoint);
                diagram1.Refresh();
            }
        }

        //绘制图形控制
        private void genShape(Bitmap bitmap, Point point, BaseClsInfo baseClsInfo)
        {
            // Creates a canvas shape from a bitmap, gives it an automatic name, and registers it
            // in the model under that name.
            Crainiate.Diagramming.Shape shape = new Crainiate.Diagramming.Shape();
            shape.Image = new Crainiate.Diagramming.Image(bitmap);
            // Name is the type plus a free number. With one State already present, getShapeNum
            // returns 2 and the shape is "State2".
            string shapename = baseClsInfo.Type + getShapeNum(baseClsInfo.Type).ToString();
            shape.Label = new Crainiate.Diagramming.Label(shapename);
            shape.Label.LineAlignment = StringAlignment.Far;
            // The same string serves as display Name and as CKey. Name is later edited in the
            // grid, but CKey stays the model key.
            baseClsInfo.Name = shapename;
            baseClsInfo.CKey = shapename;
            shape.Tag = baseClsInfo;
            // The image is placed 42 units left of the shape's horizontal middle and 2 units from
            // the top.
            shape.Image.Location = new Point(int.Parse((shape.Width / 2 - 42).ToString()), 2);
            // Adding the scroll offsets turns the click point into canvas coordinates. For
            // example, a click at (50,40) with the view scrolled 100 down lands at (50,140).
            shape.Location = new PointF(point.X + diagram1.HorizontalScroll.Value, point.Y + diagram1.VerticalScroll.Value);
            shape.BorderColor = Color.Green;
            // The model key is CKey, which getShapeNum keeps unused among shape keys.
            diagram1.Model.Shapes.Add(baseClsInfo.CKey, shape);
        }

        //选择图形对象
        private void diagram1_MouseDown(object sender, MouseEventArgs e)
        {
            // The drag snapshot is cleared on every press, so MouseUp acts only on a link pressed
            // this time.
            shapeEndBak = null;
            shapeBegBak = null;
            linkbak = null;
            TreeNode tn = treeCom.SelectedNode;
            if (tn == null || tn.Name == "Select")
            {
                // Links are tested before shapes, so a press where a link crosses a shape selects
                // the link.
                Link plink = GetItemAtPointLine(e.Location);
                Crainiate.Diagramming.Shape pshape = GetItemAtPoint(e.Location);
                if (plink != null)
                {
                    plink.AllowMove = true;
                    // The property grid edits the transition object;
                    // propertyGrid1_PropertyValueChanged then updates the link label.
                    propertyGrid1.SelectedObject = plink.Tag;
                    // The shapes at both ends are saved so MouseUp can tell which end was moved or
                    // restore one left on empty canvas.
                    shapeBegBak = plink.Start.Shape;
                    shapeEndBak = plink.End.Shape;
                    linkbak = plink;
                }
                else if (pshape != null)
                {
                    propertyGrid1.SelectedObject = pshape.Tag;
                }
                else
                {
                    // A press on empty canvas shows the process attributes (PlaneAttr) in the
                    // grid.
                    propertyGrid1.SelectedObject = diagram1.Tag;
                }
            }
            else
            {
                // In Transition mode a link takes two presses: the first on the source shape and
                // the second on the target. Presses on empty canvas are ignored and leave any
                // pending link in place.
                if (tn.Name == "Transition")
                {
                    Crainiate.Diagramming.Shape pShape = GetItemAtPoint(e.Location);
                    if (pShape != null)
                    {
                        // First press: the link is anchored at this shape with an ellipse at the
                        // start and an arrow at the end.
                        if (connector == null)
                        {
                            connector = new Crainiate.Diagramming.Link();
                            connector.Start.Shape = pShape;
                            connector.DrawShadow = false;
                            connector.AllowMove = true;
                            connector.End.Marker = new Crainiate.Diagramming.Arrow();
                            connector.Start.Marker = new Crainiate.Diagramming.Marker(MarkerStyle.Ellipse);
                        }
                        else
                        {
                            // A second press on the source shape is ignored and the link stays
                            // pending, so a shape cannot link to itself.
                            if (pShape == connector.Start.Shape)
                            {
                                return;
                            }
                            connector.End.Shape = pShape;
                            Transition transition = new Transition();
                            transition.Name = "to " + pShape.Label.Text;
                            transition.Type = CoreNodeType.Transition;
                            transition.To = pShape.Label.Text;
                            // The transition's G records the start point as "x,y".
                            transition.G = connector.Start.Location.X + "," + connector.Start.Location.Y;
                            // Key is "connector" plus the current line count, e.g. with three
                            // lines present the new one is "connector3", or the next number not
                            // held yet when a deleted line freed a lower one.
                            int num = diagram1.Model.Lines.Count;
                            while (diagram1.Model.Lines.ContainsKey("connector" + num)) num++;
                            transition.CKey = "connector" + num;
                            connector.Label = new Crainiate.Diagramming.Label("to " + pShape.Label.Text);
                            BaseClsInfo startshape = connector.Start.Shape.Tag as BaseClsInfo;
                            BaseClsInfo endshape = pShape.Tag as BaseClsInfo;
                            connector.Tag = transition;

                            // isNewConnector returns true when no link already joins the same
                            // two shapes in the same direction.
                            if (isNewConnector(connector))
                            {
                                // The source lists the key as outgoing and the target as incoming;
                                // bodyXml writes outgoing keys as child transitions, and Delete
                                // walks both lists.
                                startshape.StartShape.Add(transition.CKey);
                                endshape.EndShape.Add(transition.CKey);
                                diagram1.Model.Lines.Add(transition.CKey, connector);
                                diagram1.Model.ApplyTheme(Crainiate.Diagramming.Themes.PowerPoint);
                            }
                            // The pending link is dropped whether or not it was added, so a
                            // duplicate link disappears without a message.
                            connector = null;
                            // Clearing the palette selection ends Transition mode after one link.
                            treeCom.SelectedNode = null;
                        }
                    }
                }
            }
        }

        //移动鼠标
        private void diagram1_MouseMove(object sender, MouseEventArgs e)
        {
            // Only gives cursor feedback; nothing is changed on the canvas.
            TreeNode tn = treeCom.SelectedNode;
            if (tn == null || tn.Name == "Select")
            {
                return;
            }

            Crainiate.Diagramming.Shape pShape = GetItemAtPoint(e.Location);

            // Off any shape in Transition mode there is nothing to connect, so the No cursor
            // shows.
            if (pShape == null && tn.Name == "Transition")
            {
                this.Cursor = Cursors.No;
            }
            else if (pShape == null && tn.Name == "Start")
            {
                // Off any shape with the Start tool and a Start already present, the drop would be
                // refused, so the No cursor shows. If no Start exists, the cursor is left as it
                // is.
                if (isExistShape(CoreNodeType.Start))
                {
                    this.Cursor = Cursors.No;
                }
            }
            else
            {
                // Over a shape, or with any other tool, the cursor returns to default.
                this.Cursor = Cursors.Default;
            }
        }


        //鼠标离开绘制面板事件
        private void diagram1_MouseLeave(object sender, EventArgs e)
        {
            // Resets any No cursor set by MouseMove once the pointer leaves the canvas.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region 流程设计区相关方法

        //1\判断所在的点是否是图形
        /// <summary>
        /// 获取设计窗体中，对象所在位置的信息
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Crainiate.Diagramming.Shape GetItemAtPoint(Point point)
        {
            // Returns the first shape, in model order, whose area contains the point, or null.
            // Shapes whose hit test throws are skipped.
            foreach (var item in diagram1.Model.Shapes)
            {
                var element = diagram1.Model.Shapes[item.Key];

                try
                {
                    // The point is moved into canvas coordinates by the scroll offsets, matching
                    // where genShape placed shapes.
                    if (element.Contains(new Point(point.X + diagram1.HorizontalScroll.Value, point.Y + diagram1.VerticalScroll.Value)))
                    {
                        return element;
                    }
                }
                catch
                {
                }

            }

            return null;
        }

        //2\链接是否已经存在
        /// <summary>
        /// 流程线不存在时返回true，已存在时返回false
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        public bool isNewConnector(Link link)
        {
            // Compares end shapes by reference, so A→B is a duplicate of another A→B but B→A still
            // counts as new. Returns true for an empty model.
            foreach (var item in diagram1.Model.Lines)
            {
                var backlink = diagram1.Model.Lines[item.Key] as Link;

                try
                {
                    // A line that is not a Link gives null from the cast; the exception is caught
                    // and that line is skipped.
                    if (link.Start.Shape == backlink.Start.Shape && link.End.Shape == backlink.End.Shape)
                    {
                        return false;
                    }
                }
                catch
                {
                }

            }

            return true;
        }

        //3\判断所在的点是否是线条
        /// <summary>
        /// 判断设计窗体中是否存在该对象
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Link GetItemAtPointLine(Point point)
        {
            // Returns the first link whose hit test contains the point, after converting it to
            // canvas coordinates as GetItemAtPoint does; links whose hit test throws are skipped.
            foreach (var item in diagram1.Model.Lines)
            {
                var element = diagram1.Model.Lines[item.Key] as Link;

                try
                {
                    if (element.Contains(new Point(point.X + diagram1.HorizontalScroll.Value, point.Y + diagram1.VerticalScroll.Value)))
                    {
                        return element;
                    }
                }
                catch
                {
                }

            }

            return null;
        }

        //4\是否已经存在相同的元素
        /// <summary>
        /// 获取设计窗体中是否存在该对象
        /// </summary>
        /// <param name="coreNodeType"></param>
        /// <returns></returns>
        private bool isExistShape(CoreNodeType coreNodeType)
        {
            // Returns true at the first shape of the given type; each shape's Tag is read as
            // BaseClsInfo.
            foreach (var item in diagram1.Model.Shapes)
            {
                var element = diagram1.Model.Shapes[item.Key];

                BaseClsInfo bcitem = element.Tag as BaseClsInfo;
                if (bcitem.Type == coreNodeType)
                {
                    return true;
                }
            }
            return false;
        }

        //4\获取各图形元素数量
        private int getShapeNum(CoreNodeType coreNodeType)
        {
            // Counts shapes of this type, starting from 1. With two Task shapes the count is 3, so
            // the next name is "Task3" unless that key or name is taken.
            int num = 1;
            foreach (var item in diagram1.Model.Shapes)
            {
                var element = diagram1.Model.Shapes[item.Key];
                BaseClsInfo bcitem = element.Tag as BaseClsInfo;
                if (bcitem.Type == coreNodeType)
                {
                    num++;
                }
            }
            // A number whose key or name another shape still holds, after a delete, a reload or a
            // rename, is skipped.
            while (diagram1.Model.Shapes.ContainsKey(coreNodeType.ToString() + num) || findShape(coreNodeType.ToString() + num) != null) num++;
            return num;
        }
        #endregion

        #region 将设计区的流程信息转换成流程xml字符串
        //将Diagram对象中的流程信息转换成xml信息
        private string processToXml()
        {
            // Builds a jPDL document by string concatenation; attribute values are escaped, so a
            // quote or ampersand in them keeps the XML well formed.
            string processXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";//XML文件声明
            // The process name is always written; key, version and description appear only when
            // they are non-null.
            PlaneAttr pa = diagram1.Tag as PlaneAttr;
            // The root element carries the jPDL namespace. An escaped name such as A&B becomes
            // A&amp;B.
            processXml += string.Format("<process  xmlns=\"http://jbpm.org/4.4/jpdl\"  name=\"{0}\"", SecurityElement.Escape(pa.Name));
            string property = "";
            if (pa.Key != null)
            {
                property += string.Format(" key=\"{0}\"", SecurityElement.Escape(pa.Key));
            }
            if (pa.Version != null)
            {
                property += string.Format(" version=\"{0}\"", SecurityElement.Escape(pa.Version));
            }
            if (pa.Description != null)
            {
                property += string.Format(" description=\"{0}\"", SecurityElement.Escape(pa.Description));
            }
            // The root start tag is closed only after the optional attributes are appended.
            processXml += property + ">\n";
            // One element is written per shape in model order; links appear only as children of
            // their source shape.
            foreach (var item in diagram1.Model.Shapes)
            {
                string shapeBody = "";
                var shape = diagram1.Model.Shapes[item.Key] as Crainiate.Diagramming.Shape;
                BaseClsInfo bcitem = shape.Tag as BaseClsInfo;
                // G is refreshed from the shape's current position and size at each save, so moves
                // and resizes are kept. A shape at (120,80) sized 100×60 gives "120,80,100,60",
                // which genLoadShape splits back into four numbers.
                bcitem.G = shape.Location.X + "," + shape.Location.Y + "," + shape.Width + "," + shape.Height;
                // bodyXml returns the whole element, including its transition children.
                shapeBody += bodyXml(bcitem);
                processXml += shapeBody;
            }
            processXml += "</process>";
            return processXml;
        }

        /// <summary>
        /// 设计器中的内容转换成流程xml
        /// </summary>
        /// <param name="basecls"></param>
        /// <returns></returns>
        private string bodyXml(BaseClsInfo basecls)
        {
            // Writes one shape as a jPDL element named after the lowercased type, e.g. Task →
            // "<task", with its g and name attributes. isexistHandle records that the start tag
            // was already closed because a handler child was written.
            string shapeBodyInfo = "";
            bool isexistHandle = false;
            switch (basecls.Type)
            {
                case CoreNodeType.Start:
                    {
                        // Start, State, Fork and Join carry only g and name.
                        shapeBodyInfo += "\t<" + basecls.Type.ToString().ToLower() + " g=\"" + basecls.G + "\" name=\"" + SecurityElement.Escape(basecls.Name) + "\"";
                    }
                    break;
                case CoreNodeType.State:
                    {
                        shapeBodyInfo += "\t<" + basecls.Type.ToString().ToLower() + " g=\"" + basecls.G + "\" name=\"" + SecurityElement.Escape(basecls.Name) + "\"";
                    }
                    break;
                case CoreNodeType.Fork:
                    {
                        shapeBodyInfo += "\t<" + basecls.Type.ToString().ToLower() + " g=\"" + basecls.G + "\" name=\"" + SecurityElement.Escape(basecls.Name) + "\"";
                    }
                    break;
                case CoreNodeType.Join:
                    {
                        shapeBodyInfo += "\t<" + basecls.Type.ToString().ToLower() + " g=\"" + basecls.G + "\" name=\"" + SecurityElement.Escape(basecls.Name) + "\"";
                    }
                    break;
                case CoreNodeType.Task:
                    {
                        shapeBodyInfo += "\t<" + basecls.Type.ToString().ToLower() + " g=\"" + basecls.G + "\" name=\"" + SecurityElement.Escape(basecls.Name) + "\"";
                        TaskAttr ta = basecls as TaskAttr;
                        // The task attribute is written only when an expression exists and NType
                        // is not none. Its name is the enum value with "_" turned into "-", and
                        // genLoadShape reverses this on load.
                        if (ta.NType.ToString() != "" && ta.Expression != null)
                        {
                            if (ta.NType != CoreNType.none)
                            {
                                shapeBodyInfo += " " + ta.NType.ToString().Replace("_", "-") + "=\"" + SecurityElement.Escape(ta.Expression) + "\"";
                            }
                        }
                    }
                    break;
                case CoreNodeType.Decision:
                    {
                        shapeBodyInfo += "\t<" + basecls.Type.ToString().ToLower() + " g=\"" + basecls.G + "\" name=\"" + SecurityElement.Escape(basecls.Name) + "\"";
                        DecisionAttr da = basecls as DecisionAttr;
                        // Optional decision attributes appear only when set, so an unset language
                        // writes no lang attribute.
                        if (da.Lauguage != null)
                        {
                            shapeBodyInfo += " lang=\"" + SecurityElement.Escape(da.Lauguage) + "\"";
                        }
                        if (da.Expression != null)
                        {
                            shapeBodyInfo += " expr=\"" + SecurityElement.Escape(da.Expression) + "\"";
                        }
                        // A handler class forces the start tag to close here so the handler
                        // element can be a child; the closing steps below then must not add
                        // another ">".
                        if(da.HandlerClass!=null)
                        {
                            isexistHandle = true;
                            shapeBodyInfo += ">\n";
                            shapeBodyInfo += "\t\t<handler class=\"" + SecurityElement.Escape(da.HandlerClass) + "\"/>";
                        }
                    }
                    break;
                case CoreNodeType.End:
                    {
                        shapeBodyInfo += "\t<" + basecls.Type.ToString().ToLower() + " g=\"" + basecls.G + "\" name=\"" + SecurityElement.Escape(basecls.Name) + "\"";
                        EndAttr ea = basecls as EndAttr;
                        // End adds ends and state only when they are non-null.
                        if (ea.Ends != null)
                        {
                            shapeBodyInfo += " ends=\"" + SecurityElement.Escape(ea.Ends) + "\"";
                        }
                        if (ea.State != null)
                        {
                            shapeBodyInfo += " state=\"" + SecurityElement.Escape(ea.State) + "\"";
                        }
                    }
                    break;
            }
            // With no outgoing links the element is self-closed, or closed with an end tag if a
            // handler child was written.
            if (basecls.StartShape.Count == 0)
            {
                if (isexistHandle)
                {
                    shapeBodyInfo += "\t</" + basecls.Type.ToString().ToLower() + ">\n";
                }
                else
                {
                    shapeBodyInfo += "/>\n";
                }
            }
            else
            {
                // With outgoing links the start tag is closed here unless the handler branch
                // already did it.
                if (!isexistHandle)
                {
                    shapeBodyInfo += ">\n";
                }
                for (int i = 0; i < basecls.StartShape.Count; i++)
                {
                    // Each key in StartShape is looked up in the model lines, so the list must
                    // hold only keys still in the model; the property-change, MouseUp and Delete
                    // handlers keep it in step.
                    var poline = diagram1.Model.Lines[basecls.StartShape[i].ToString()] as Crainiate.Diagramming.Link;
                    Transition bc = poline.Tag as Transition;
                    // Each outgoing link becomes a transition child with g, name and to, e.g.
                    // <transition g="10,20" name="to Task2" to="Task2"/>.
                    shapeBodyInfo += "\t\t<" + bc.Type.ToString().ToLower() + " g=\"" + bc.G + "\" name=\"" + SecurityElement.Escape(bc.Name) + "\" to=\"" + SecurityElement.Escape(bc.To) + "\"/>\n";
                }
                // The shape element is closed after its transitions.
                shapeBodyInfo += "\t</" + basecls.Type.ToString().ToLower() + ">\n";
            }
            return shapeBodyInfo;
        }
        #endregion

        #region 加载process信息，将xml信息转换成Diagram

        /// <summary>
        /// 将流程xml字符串载入为xml文档
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        private XmlDocument LoadXml(string strXml)
        {
            // An empty string returns an empty document without the check, and a document failing
            // CheckXmlDocument returns null; xmlToProcess reads the root of either and throws, and
            // treeView1_AfterSelect catches that.
            XmlDocument xml = new XmlDocument();
            if (strXml != "")
            {
                // Malformed XML throws here and reaches the same catch in treeView1_AfterSelect.
                xml.LoadXml(strXml);
                if (!CheckXmlDocument(xml))
                {
                    return null;
                }
            }

            return xml;
        }

        /// <summary>
        /// 检查xml流程字符串是否有效
        /// </summary>
        /// <param name="xml">xml文档</param>
        /// <returns></returns>
        private bool CheckXmlDocument(XmlDocument xml)
        {
            if (xml == null)
                return false;

            if (xml.ChildNodes.Count == 0)
                return false;

            // Removes the XML declaration node named "xml", so ChildNodes[0] becomes the root
            // process element that xmlToProcess reads.
            if (xml.FirstChild.Name == "xml")
            {
                xml.RemoveChild(xml.FirstChild);
            }

            // A document holding only the declaration is rejected.
            if (xml.ChildNodes.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// 加载流程xml，并解析
        /// </summary>
        /// <param name="xmlContent"></param>
        private void xmlToProcess(XmlDocument xmlContent)
        {

            // Rebuilds the canvas in two passes: all shapes first, then links and handlers,
            // because a transition may point to a shape that appears later in the document.
            XmlNode process = xmlContent.ChildNodes[0];
            PlaneAttr pa = new PlaneAttr();
            pa.Type = CoreNodeType.plane;
            // Only name, key, version and description are copied into the new PlaneAttr; other
            // root attributes are dropped.
            foreach (XmlAttribute xa in process.Attributes)
            {
                if (xa.Name == "name")
                {
                    pa.Name = xa.Value;
                }
                if (xa.Name == "key")
                {
                    pa.Key = xa.Value;
                }
                if (xa.Name == "version")
                {
                    pa.Version = xa.Value;
                }
                if (xa.Name == "description")
                {
                    pa.Description = xa.Value;
                }
            }
            // The loaded attributes replace the canvas's process object, which processToXml will
            // write back.
            diagram1.Tag = pa;
            foreach (XmlNode xn in xmlContent.ChildNodes[0].ChildNodes)
            {
                switch (xn.Name)
                {
                    case "start":
                    case "state":
                    case "join":
                    case "fork":
                        {
                            // Title-casing turns "start" into "Start", which matches the enum
                            // member name for Enum.Parse.
                            System.Globalization.TextInfo textInfo = Thread.CurrentThread.CurrentCulture.TextInfo;
                            // The bitmap matches the element name: start, state, join, and fork
                            // for the rest of this case group.
                            Bitmap bmp = xn.Name == "start" ? global::RalvoRix.CD05.Properties.Resources.开始 : xn.Name == "state" ? global::RalvoRix.CD05.Properties.Resources.状态 : xn.Name == "join" ? global::RalvoRix.CD05.Properties.Resources.合并 : global::RalvoRix.CD05.Properties.Resources.分叉;
                            genLoadShape(bmp, (CoreNodeType)System.Enum.Parse(typeof(CoreNodeType), textInfo.ToTitleCase(xn.Name)), xn);
                        }
                        break;
                    case "task":
                        {
                            genLoadShape(global::RalvoRix.CD05.Properties.Resources.任务节点, CoreNodeType.Task, xn);
                        }
                        break;
                    case "decision":
                        {
                            genLoadShape(global::RalvoRix.CD05.Properties.Resources.决策, CoreNodeType.Decision, xn);
                        }
                        break;
                    case "end":
                        {
                            genLoadShape(global::RalvoRix.CD05.Properties.Resources.结束, CoreNodeType.End, xn);
                        }
                        break;
                }
            }

            // Second pass, once every shape exists and findShape can resolve names.
            foreach (XmlNode xn in xmlContent.ChildNodes[0].ChildNodes)
            {

                foreach (XmlNode xn1 in xn.ChildNodes)
                {
                    if (xn1.Name == "transition")
                    {
                        // Shapes are found by display Name, because jPDL transitions refer to
                        // names rather than keys. An unknown name gives null, and the null checks
                        // below then leave that end unregistered.
                        Crainiate.Diagramming.Shape shapestart = findShape(xn.Attributes["name"].Value);
                        Crainiate.Diagramming.Shape shapeend = findShape(xn1.Attributes["to"].Value);
                        Crainiate.Diagramming.Link connector = new Crainiate.Diagramming.Link();
                        connector.Start.Shape = shapestart;
                        connector.DrawShadow = false;
                        connector.AllowMove = true;
                        connector.End.Marker = new Crainiate.Diagramming.Arrow();
                        connector.Start.Marker = new Crainiate.Diagramming.Marker(MarkerStyle.Ellipse);

                        connector.End.Shape = shapeend;
                        Transition transition = new Transition();
                        // The transition name and to attributes are required; a missing one throws
                        // and aborts the load.
                        transition.Name = xn1.Attributes["name"].Value;
                        transition.Type = CoreNodeType.Transition;
                        transition.To = xn1.Attributes["to"].Value;
                        // The g stored in the XML is not read back; G is recomputed from the
                        // link's start location.
                        transition.G = connector.Start.Location.X + "," + connector.Start.Location.Y;
                        // Keys come from the current line count, so the first link is "connector0"
                        // and the third is "connector2".
                        transition.CKey = "connector" + diagram1.Model.Lines.Count;
                        connector.Label = new Crainiate.Diagramming.Label(transition.Name);
                        BaseClsInfo startshape = connector.Start.Shape==null ? null:connector.Start.Shape.Tag as BaseClsInfo;
                        BaseClsInfo endshape = connector.End.Shape == null ?null :connector.End.Shape.Tag as BaseClsInfo;
                        if (startshape != null)
                        {
                            startshape.StartShape.Add(transition.CKey);
                        }
                        if (endshape != null)
                        {
                            endshape.EndShape.Add(transition.CKey);
                        }
                        connector.Tag = transition;
                        // The link joins the model under its CKey, which bodyXml and the Delete
                        // handler use to look it up.
                        diagram1.Model.Lines.Add(transition.CKey, connector);
                        diagram1.Model.ApplyTheme(Crainiate.Diagramming.Themes.PowerPoint);
                    }
                    if (xn1.Name == "handler")
                    {

                        // A handler child attaches its class to the parent shape, which is read as
                        // DecisionAttr.
                        Crainiate.Diagramming.Shape shape = findShape(xn.Attributes["name"].Value);
                        DecisionAttr da = shape.Tag as DecisionAttr;
                        da.HandlerClass = xn1.Attributes["class"].Value;
                    }
                }
            }
            // Canvas set up as in Load, then repainted to show the loaded diagram.
            diagram1.Paging.Enabled = false;
            diagram1.Model.ApplyTheme(Crainiate.Diagramming.Themes.PowerPoint);
            diagram1.Refresh();
        }

        /// <summary>
        /// 将xml的流程转换成Diagram类型的对象
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="coreNodeType"></param>
        /// <param name="xn"></param>
        private void genLoadShape(Bitmap bitmap, CoreNodeType coreNodeType, XmlNode xn)
        {
            // Builds one shape from an XML element: label and Name from the name attribute,
            // position and size from g, and extra attributes by type.
            Crainiate.Diagramming.Shape shape = new Crainiate.Diagramming.Shape();
            shape.Image = new Crainiate.Diagramming.Image(bitmap);
            // The image goes at a fixed (10,2) offset, unlike genShape, which measures from the
            // shape's middle.
            shape.Image.Location = new Point(10, 2);
            // The key is a fresh type-plus-number, so it can differ from the stored name. A state
            // named "Review" gets CKey "State1" and keeps Name "Review".
            string shapename = coreNodeType.ToString() + getShapeNum(coreNodeType).ToString();
            switch (coreNodeType)
            {
                case CoreNodeType.Start:
                case CoreNodeType.State:
                case CoreNodeType.Fork:
                case CoreNodeType.Join:
                    {
                        BaseClsInfo bci = new BaseClsInfo();
                        string name = xn.Attributes["name"].Value;
                        // g must hold four comma-separated numbers, x,y,width,height, as
                        // processToXml writes them; fewer parts or a bad number throws and aborts
                        // the load.
                        string g = xn.Attributes["g"].Value;
                        string[] gs = g.Split(',');
                        shape.Label = new Crainiate.Diagramming.Label(name);
                        shape.Label.LineAlignment = StringAlignment.Far;
                        shape.Location = new PointF(float.Parse(gs[0]), float.Parse(gs[1]));
                        shape.Width = float.Parse(gs[2]);
                        shape.Height = float.Parse(gs[3]);
                        bci.Name = name;
                        bci.CKey = shapename;
                        bci.Type = coreNodeType;
                        shape.Tag = bci;
                        shape.BorderColor = Color.Green;
                        diagram1.Model.Shapes.Add(bci.CKey, shape);
                    }
                    break;
                case CoreNodeType.Decision:
                    {
                        DecisionAttr da = new DecisionAttr();
                        string name = xn.Attributes["name"].Value;
                        string g = xn.Attributes["g"].Value;
                        string[] gs = g.Split(',');
                        shape.Label = new Crainiate.Diagramming.Label(name);
                        shape.Label.LineAlignment = StringAlignment.Far;
                        shape.Location = new PointF(float.Parse(gs[0]), float.Parse(gs[1]));
                        shape.Width = float.Parse(gs[2]);
                        shape.Height = float.Parse(gs[3]);
                        da.Name = name;
                        da.CKey = shapename;
                        da.Type = coreNodeType;
                        // Decision keeps expr and lang only when present; the handler class is
                        // added later by xmlToProcess.
                        if (xn.Attributes["expr"] != null)
                        {
                            da.Expression = xn.Attributes["expr"].Value;
                        }
                        if (xn.Attributes["lang"] != null)
                        {
                            da.Lauguage = xn.Attributes["lang"].Value;
                        }
                        shape.Tag = da;
                        shape.BorderColor = Color.Green;
                        diagram1.Model.Shapes.Add(da.CKey, shape);
                    }
                    break;
                case CoreNodeType.Task:
                    {
                        TaskAttr ta = new TaskAttr();
                        string name = xn.Attributes["name"].Value;
                        string g = xn.Attributes["g"].Value;
                        string[] gs = g.Split(',');
                        shape.Label = new Crainiate.Diagramming.Label(name);
                        shape.Label.LineAlignment = StringAlignment.Far;
                        shape.Location = new PointF(float.Parse(gs[0]), float.Parse(gs[1]));
                        shape.Width = float.Parse(gs[2]);
                        shape.Height = float.Parse(gs[3]);
                        ta.Name = name;
                        ta.CKey = shapename;
                        ta.Type = coreNodeType;
                        // With more than g and name present, the third attribute in document order
                        // is taken as the task's NType: its name has "-" turned into "_" to match
                        // the enum, and its value becomes Expression. This relies on bodyXml
                        // writing g and name first.
                        if (xn.Attributes.Count > 2)
                        {
                            ta.NType = (CoreNType)System.Enum.Parse(typeof(CoreNType), xn.Attributes[2].Name.Replace("-", "_"));
                            ta.Expression = xn.Attributes[xn.Attributes[2].Name].Value;
                        }
                        shape.Tag = ta;
                        shape.BorderColor = Color.Green;
                        diagram1.Model.Shapes.Add(ta.CKey, shape);
                    }
                    break;
                case CoreNodeType.End:
                    {
                        EndAttr ea = new EndAttr();
                        string name = xn.Attributes["name"].Value;
                        string g = xn.Attributes["g"].Value;
                        string[] gs = g.Split(',');
                        shape.Label = new Crainiate.Diagramming.Label(name);
                        shape.Label.LineAlignment = StringAlignment.Far;
                        shape.Location = new PointF(float.Parse(gs[0]), float.Parse(gs[1]));
                        shape.Width = float.Parse(gs[2]);
                        shape.Height = float.Parse(gs[3]);
                        ea.Name = name;
                        ea.CKey = shapename;
                        ea.Type = coreNodeType;
                        // End keeps ends and state only when present.
                        if (xn.Attributes["ends"] != null)
                        {
                            ea.Ends = xn.Attributes["ends"].Value;
                        }
                        if (xn.Attributes["state"] != null)
                        {
                            ea.State = xn.Attributes["state"].Value;
                        }
                        shape.Tag = ea;
                        shape.BorderColor = Color.Green;
                        diagram1.Model.Shapes.Add(ea.CKey, shape);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the first shape whose Tag Name equals the string, or null. Used for names from
        /// XML and by getShapeNum to avoid name clashes.
        /// </summary>
        public Crainiate.Diagramming.Shape findShape(string str)
        {
            foreach (var item in diagram1.Model.Shapes)
            {
                var element = diagram1.Model.Shapes[item.Key];
                BaseClsInfo bcitem = element.Tag as BaseClsInfo;
                if (bcitem.Name == str)
                {
                    return element;
                }
            }
            return null;
        }
        #endregion

        #region 属性视图项变动事件

        //属性视图项值发生变动事件处理
        private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            // The edited object is the grid's selection; anything that is not a BaseClsInfo is
            // ignored.
            BaseClsInfo bc = (s as System.Windows.Forms.PropertyGrid).SelectedObject as BaseClsInfo;
            if (bc == null)
            { return; }
            switch (bc.Type)
            {
                // A renamed transition gets a new label; To is not changed here.
                case CoreNodeType.Transition:
                    {
                        Link m_link = diagram1.Model.Lines[bc.CKey] as Link;
                        m_link.Label = new Crainiate.Diagramming.Label(bc.Name);
                        m_link.Tag = bc;
                    }
                    break;
                case CoreNodeType.plane:
                    {
                        // Process edits are copied into the selected process node's tag, which
                        // updateProcess sends as name and notes. With no process selected they
                        // stay only on the canvas.
                        TreeNode selectTn = ucWorkFlow1.treeView1.SelectedNode;
                        if (selectTn == null)
                        {
                            return;
                        }
                        TreeNodeTagInfo infoTag = selectTn.Tag as TreeNodeTagInfo;
                        PlaneAttr pa = bc as PlaneAttr;
                        infoTag.Notes = pa.Description;
                        infoTag.Text = pa.Name;
                        selectTn.Tag = infoTag;
                    }
                    break;
                default:
                    {
                        // A renamed shape gets a new label, and every incoming link's To is set to
                        // the new name so the saved "to" attributes still match. The link labels
                        // keep their old text.
                        if (diagram1.Model.Shapes.ContainsKey(bc.CKey))
                        {
                            var shape = diagram1.Model.Shapes[bc.CKey];
                            shape.Label = new Crainiate.Diagramming.Label(bc.Name);
                            shape.Label.LineAlignment = StringAlignment.Far;
                            BaseClsInfo bcs = shape.Tag as BaseClsInfo;
                            shape.Tag = bc;
                            foreach (string b in bcs.EndShape)
                            {
                                if (diagram1.Model.Lines.ContainsKey(b))
                                {
                                    Transition transition = (diagram1.Model.Lines[b] as Crainiate.Diagramming.Link).Tag as Transition;
                                    transition.To = bc.Name;
                                }
                            }
                        }

                    }
                    break;
            }
            diagram1.Refresh();
        }

        #endregion

        #region 工具栏事件
        //工具栏上按钮的单击事件
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches toolbar clicks by button name; Close closes the window.
            switch (e.ClickedItem.Name)
            {
                case "ItemAdd":
                    saveProcess();
                    break;
                case "ItemModify":
                    updateProcess();
                    break;
                case "ItemDelete":
                    delProcess();
                    break;
                case "ItemRefresh":
                    loadProcess();
                    break;
                case "ItemDeployProcess":
                    deployProcess();
                    break;
                case "ItemClear":
                    // Clears the canvas and deselects the process; the canvas Tag keeps its
                    // PlaneAttr.
                    diagram1.Clear();
                    ucWorkFlow1.treeView1.SelectedNode = null;
                    break;
                case "ItemClose":
                    this.Close();
                    break;
            }
        }

        //加载流程信息
        private void loadProcess()
        {
            // Clears the canvas and the process list, then asks the server's loadProcess for all
            // stored processes.
            diagram1.Clear();
            ucWorkFlow1.treeView1.Nodes.Clear();
            DataTable dt = new DataTable();
            CoreClientParam clientParams = new CoreClientParam();
            clientParams.ServerName = "RalvoRix.SA07.CoreProcessBaseInfo";
            clientParams.MethodName = "loadProcess";
            // The rows are read from this table after the call returns.
            clientParams.SourceDataTable = dt;
            clientParams = ExecuteQueryToDataTable(clientParams, CoreInvokeType.Internal);
            // No rows leaves both the list and the canvas empty.
            if (dt.Rows.Count == 0)
            {
                return;
            }

            // Each row becomes a node named by ID, showing NAME, whose tag holds the XML from
            // CONTENT and the NOTES.
            foreach (DataRow dr in dt.Rows)
            {
                TreeNodeTagInfo tagInfo = new TreeNodeTagInfo();
                tagInfo.Key = dr["ID"].ToString();
                tagInfo.Text = dr["NAME"].ToString();
                tagInfo.ProcessXml = dr["CONTENT"].ToString();
                tagInfo.Notes = dr["NOTES"].ToString();
                TreeNode tn = new TreeNode();
                tn.Name = tagInfo.Key;
                tn.Text = tagInfo.Text;
                tn.Tag = tagInfo;
                ucWorkFlow1.treeView1.Nodes.Add(tn);
            }
        }
        //保存流程信息
        private void saveProcess()
        {
            // Asks for a name and notes; cancelling disposes the dialog and saves nothing.
            FrmAddprocess fa = new FrmAddprocess();
            fa.ShowDialog();
            if (fa.DialogResult != DialogResult.OK)
            {
                fa.Dispose();
                return;
            }
            string processName = fa.processName;
            // The id sent is the list count plus one, e.g. "4" when three processes are listed;
            // the node itself uses the key the server returns.
            string id = (ucWorkFlow1.treeView1.Nodes.Count + 1).ToString();
            PlaneAttr pa = diagram1.Tag as PlaneAttr;
            pa.Name = processName;
            string notes = fa.notes;
            fa.Dispose();
            // Empty notes leave any earlier Description on the process object.
            if (notes != "")
            {
                pa.Description = notes;
            }
            diagram1.Tag = pa;
            // The XML is built after the name is set, so the root name attribute matches the saved
            // name.
            string processXml = processToXml();
            CoreClientParam clientParam = new CoreClientParam();
            clientParam.ServerName = "RalvoRix.SA07.CoreProcessBaseInfo";
            clientParam.MethodName = "saveProcess";
            clientParam.ServerParams = new object[] { id, processName, processXml, notes };//注意：这里之所以没有放进UI层的传递参数方法中，是为了更开放的通用性
            clientParam = ExecuteNonQuery(clientParam, CoreInvokeType.Internal);
            // A return code of -1 is treated as failure and adds no node; otherwise the new
            // process appears in the list.
            if (clientParam.ReturnCode != -1)
            {
                string strkey = clientParam.ReturnObject as string;
                TreeNodeTagInfo tagInfo = new TreeNodeTagInfo();
                tagInfo.Key = strkey;
                tagInfo.Text = processName;
                tagInfo.ProcessXml = processXml;
                tagInfo.Notes = notes;
                TreeNode tn = new TreeNode();
                tn.Name = strkey;
                tn.Text = processName;
                tn.Tag = tagInfo;
                ucWorkFlow1.treeView1.Nodes.Add(tn);
            }
        }

        //更新流程信息
        private void updateProcess()
        {
            // Overwrites the selected process on the server with the current canvas after a Yes/No
            // prompt.
            TreeNode tn = ucWorkFlow1.treeView1.SelectedNode;
            if (tn == null)
            {
                MessageBox.Show("请选择一个要修改的流程！", "提示");
                return;
            }
            if (MessageBox.Show(string.Format("是否确认修改【{0}】的流程信息？", tn.Text), "提示", MessageBoxButtons.YesNo) == DialogResult.No)
            { return; }
            string processXml = processToXml();
            TreeNodeTagInfo tagInfo = tn.Tag as TreeNodeTagInfo;
            if (tagInfo == null)
            {
                return;
            }
            // The node's stored XML is replaced before the server call, whatever that call
            // returns; deployProcess sends this stored copy.
            tagInfo.ProcessXml = processXml;
            CoreClientParam clientParam = new CoreClientParam();
            clientParam.ServerName = "RalvoRix.SA07.CoreProcessBaseInfo";
            clientParam.MethodName = "modifyProcess";
            // Parameters in order: name, XML, notes (null sent as ""), key.
            clientParam.ServerParams = new object[] { tagInfo.Text, tagInfo.ProcessXml, tagInfo.Notes == null ? "" : tagInfo.Notes, tagInfo.Key };//注意：这里之所以没有放进UI层的传递参数方法中，是为了更开放的通用性
            clientParam = ExecuteNonQuery(clientParam, CoreInvokeType.Internal);
        }

        //删除流程信息
        private void delProcess()
        {
            // Deletes the selected process on the server after a prompt; on success the node is
            // removed and the canvas cleared.
            TreeNode tn = ucWorkFlow1.treeView1.SelectedNode;
            if (tn == null)
            {
                MessageBox.Show("请选择一个要修改的流程！", "提示");
                return;
            }
            TreeNodeTagInfo tagInfo = tn.Tag as TreeNodeTagInfo;
            if (tagInfo == null)
            {
                return;
            }
            if (MessageBox.Show(string.Format("是否确认删除【{0}】的流程信息？", tn.Text), "提示", MessageBoxButtons.YesNo) == DialogResult.No)
            { return; }
            CoreClientParam clientParam = new CoreClientParam();
            clientParam.ServerName = "RalvoRix.SA07.CoreProcessBaseInfo";
            clientParam.MethodName = "deleteProcess";
            clientParam.ServerParams = new object[] { tagInfo.Key };//注意：这里之所以没有放进UI层的传递参数方法中，是为了更开放的通用性
            clientParam = ExecuteNonQuery(clientParam, CoreInvokeType.Internal);
            // On a -1 return code the list and canvas are left untouched.
            if (clientParam.ReturnCode == -1)
            {
                return;
            }
            ucWorkFlow1.treeView1.Nodes.Remove(tn);
            diagram1.Clear();
            diagram1.Refresh();
        }
        //流程treeview节点选择事件
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Loads the selected process's stored XML onto the canvas; a node without a tag is
            // ignored.
            TreeNode clickNode = ucWorkFlow1.treeView1.SelectedNode;
            if (clickNode == null)
            {
                return;
            }
            if (clickNode.Tag == null)
            {
                return;
            }
            try
            {
                TreeNodeTagInfo tagInfo = clickNode.Tag as TreeNodeTagInfo;
                // The canvas is cleared before loading, so shape numbering in getShapeNum starts
                // over.
                diagram1.Clear();
                XmlDocument xml = LoadXml(tagInfo.ProcessXml);
                xmlToProcess(xml);
                // The grid shows the loaded process attributes.
                propertyGrid1.SelectedObject = diagram1.Tag;
            }
            catch (Exception ex)
            {
                // On any load error the partly built canvas is cleared and the message shown.
                diagram1.Clear();
                MessageBox.Show("加载流程图出错：" + ex.Message);
            }
        }
        //发布流程
        private void deployProcess()
        {
            // Sends the selected process's name and its stored XML, as last saved or updated, not
            // the unsaved canvas.
            TreeNode tn = ucWorkFlow1.treeView1.SelectedNode;
            if (tn == null)
            {
                return;
            }
            if (tn.Tag == null)
            {
                return;
            }
            TreeNodeTagInfo tagInfo = tn.Tag as TreeNodeTagInfo;
            CoreClientParam clientParam = new CoreClientParam();
            clientParam.ServerName = "RalvoRix.SA07.CoreProcessBaseInfo";
            clientParam.MethodName = "deployProcess";
            clientParam.ServerParams = new object[] { tagInfo.Text, tagInfo.ProcessXml };//注意：这里之所以没有放进UI层的传递参数方法中，是为了更开放的通用性
            clientParam = ExecuteNonQuery(clientParam, CoreInvokeType.Internal);
        }
        #endregion

        //删除选中的元素及与之相关联的流程线
        private void diagram1_KeyUp(object sender, KeyEventArgs e)
        {
            // Deletion acts on the object shown in the property grid, set by MouseDown; the
            // process object and a non-BaseClsInfo selection are ignored.
            BaseClsInfo b = propertyGrid1.SelectedObject as BaseClsInfo;
            if (b == null || b.Type == CoreNodeType.plane)
            { return; }
            if (e.KeyCode == Keys.Delete)
            {
                // For a link: both end shapes drop its key from their lists, then it leaves the
                // model's lines and elements, so bodyXml no longer finds it.
                if (b.Type == CoreNodeType.Transition)
                {
                    if (diagram1.Model.Lines.ContainsKey(b.CKey))
                    {
                        Link l = diagram1.Model.Lines[b.CKey] as Link;
                        Crainiate.Diagramming.Shape shapestart = l.Start.Shape;
                        Crainiate.Diagramming.Shape shapeend = l.End.Shape;
                        BaseClsInfo bclstart = shapestart.Tag as BaseClsInfo;
                        BaseClsInfo bclend = shapeend.Tag as BaseClsInfo;
                        if (bclstart.StartShape.Contains(b.CKey))
                        {
                            bclstart.StartShape.Remove(b.CKey);
                        }
                        if (bclend.EndShape.Contains(b.CKey))
                        {
                            bclend.EndShape.Remove(b.CKey);
                        }
                        backup.Add(l);
                        diagram1.Model.Lines.Remove(b.CKey);
                        removeElement(l.Key);
                        diagram1.Refresh();
                    }
                }
                else
                {
                    // For a shape: each outgoing and incoming link is removed from the model, and
                    // its key is dropped from the shape at the other end, before the shape itself
                    // goes.
                    if (diagram1.Model.Shapes.ContainsKey(b.CKey))
                    {
                        var shape = diagram1.Model.Shapes[b.CKey];
                        BaseClsInfo bcls = shape.Tag as BaseClsInfo;
                        foreach (var sprelink in bcls.StartShape)
                        {
                            string linkKey = (string)sprelink;
                            // Each key in the shape's lists is expected to be in the model lines;
                            // the lists are kept in step by the create, drag and delete paths.
                            Link l = diagram1.Model.Lines[linkKey] as Link;
                            Crainiate.Diagramming.Shape shapeend = l.End.Shape;
                            BaseClsInfo bclend = shapeend.Tag as BaseClsInfo;
                            if (bclend.EndShape.Contains(linkKey))
                            {
                                bclend.EndShape.Remove(linkKey);
                            }
                            removeElement(linkKey);
                            diagram1.Model.Lines.Remove(linkKey);
                        }
                        foreach (var eprelink in bcls.EndShape)
                        {
                            string linkKey = (string)eprelink;
                            Link l = diagram1.Model.Lines[linkKey] as Link;
                            Crainiate.Diagramming.Shape shapestart = l.Start.Shape;
                            BaseClsInfo bclstart = shapestart.Tag as BaseClsInfo;
                            if (bclstart.StartShape.Contains(linkKey))
                            {
                                bclstart.StartShape.Remove(linkKey);
                            }
                            removeElement(linkKey);
                            diagram1.Model.Lines.Remove(linkKey);
                        }
                        // The shape leaves the Shapes collection and the element list last, after
                        // its links.
                        diagram1.Model.Shapes.Remove(b.CKey);
                        removeElement(shape.Key);
                        diagram1.Refresh();
                    }
                }
            }
        }

        //删除点或者线后，相应的模型集合也要删除，故要在此做逻辑，以保证diagram窗体和模型集合一致
        private void removeElement(string strKey)
        {
            // Finds the element with the given key, makes the element list modifiable, removes it
            // and makes the list read-only again; a failed remove is swallowed.
            Element ele = null;
            foreach (Element element in diagram1.Model.Elements)
            {
                if (element.Key == strKey)
                {
                    ele = element;
                    break;
                }
            }
            ((List<Element>)(diagram1.Model.Elements)).SetModifiable(true);
            if (ele != null)
            {
                try
                {
                    diagram1.Model.Elements.Remove(ele);
                }
                catch { }
            }

            ((List<Element>)(diagram1.Model.Elements)).SetModifiable(false);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image lists; it is disposed with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("选择", 14, 14);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("开始", 7, 7);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("状态", 8, 8);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("结束", 1, 1);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("分叉", 2, 2);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("合并", 3, 3);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("决策", 0, 0);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("任务节点", 10, 10);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("流程线", 11, 11);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalvoRix.CD05.FrmWorkFlowDesign));
            Crainiate.Diagramming.Forms.Paging paging1 = new Crainiate.Diagramming.Forms.Paging();
            Crainiate.Diagramming.Forms.Margin margin1 = new Crainiate.Diagramming.Forms.Margin();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.treeCom = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.diagram1 = new Crainiate.Diagramming.Forms.Diagram();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucWorkFlow1 = new RalvoRix.CD05.ucWorkFlow();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ItemRefresh = new System.Windows.Forms.ToolStripButton();
            this.ItemAdd = new System.Windows.Forms.ToolStripButton();
            this.ItemModify = new System.Windows.Forms.ToolStripButton();
            this.ItemDelete = new System.Windows.Forms.ToolStripButton();
            this.ItemClear = new System.Windows.Forms.ToolStripButton();
            this.ItemClose = new System.Windows.Forms.ToolStripButton();
            this.ItemDeployProcess = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.treeCom);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(148, 383);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // treeCom
            // 
            this.treeCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCom.ImageIndex = 0;
            this.treeCom.ImageList = this.imageList2;
            this.treeCom.Location = new System.Drawing.Point(3, 0);
            this.treeCom.Name = "treeCom";
            treeNode1.ImageIndex = 14;
            treeNode1.Name = "Select";
            treeNode1.SelectedImageIndex = 14;
            treeNode1.Text = "选择";
            treeNode2.ImageIndex = 7;
            treeNode2.Name = "Start";
            treeNode2.SelectedImageIndex = 7;
            treeNode2.Text = "开始";
            treeNode3.ImageIndex = 8;
            treeNode3.Name = "State";
            treeNode3.SelectedImageIndex = 8;
            treeNode3.Text = "状态";
            treeNode4.ImageIndex = 1;
            treeNode4.Name = "End";
            treeNode4.SelectedImageIndex = 1;
            treeNode4.Text = "结束";
            treeNode5.ImageIndex = 2;
            treeNode5.Name = "Fork";
            treeNode5.SelectedImageIndex = 2;
            treeNode5.Text = "分叉";
            treeNode6.ImageIndex = 3;
            treeNode6.Name = "Join";
            treeNode6.SelectedImageIndex = 3;
            treeNode6.Text = "合并";
            treeNode7.ImageIndex = 0;
            treeNode7.Name = "Decision";
            treeNode7.SelectedImageIndex = 0;
            treeNode7.Text = "决策";
            treeNode8.ImageIndex = 10;
            treeNode8.Name = "Task";
            treeNode8.SelectedImageIndex = 10;
            treeNode8.Text = "任务节点";
            treeNode9.ImageIndex = 11;
            treeNode9.Name = "Transition";
            treeNode9.SelectedImageIndex = 11;
            treeNode9.Text = "流程线";
            this.treeCom.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
            this.treeCom.SelectedImageIndex = 0;
            this.treeCom.ShowRootLines = false;
            this.treeCom.Size = new System.Drawing.Size(142, 380);
            this.treeCom.TabIndex = 2;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "decision_enabled.gif");
            this.imageList2.Images.SetKeyName(1, "end_state_enabled.gif");
            this.imageList2.Images.SetKeyName(2, "fork_enabled.gif");
            this.imageList2.Images.SetKeyName(3, "join_enabled.gif");
            this.imageList2.Images.SetKeyName(4, "mail_node_enabled.gif");
            this.imageList2.Images.SetKeyName(5, "node_enabled.gif");
            this.imageList2.Images.SetKeyName(6, "process_state_enabled.gif");
            this.imageList2.Images.SetKeyName(7, "start_page_enabled.gif");
            this.imageList2.Images.SetKeyName(8, "state_enabled.gif");
            this.imageList2.Images.SetKeyName(9, "super_state_enabled.gif");
            this.imageList2.Images.SetKeyName(10, "task_node_enabled.gif");
            this.imageList2.Images.SetKeyName(11, "transition_enabled.gif");
            this.imageList2.Images.SetKeyName(12, "esb_enabled.gif");
            this.imageList2.Images.SetKeyName(13, "marquee16.gif");
            this.imageList2.Images.SetKeyName(14, "arrow16.gif");
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.diagram1);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(148, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(527, 383);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // diagram1
            // 
            this.diagram1.AllowDrop = true;
            this.diagram1.AutoScroll = true;
            this.diagram1.AutoScrollMinSize = new System.Drawing.Size(834, 1163);
            this.diagram1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagram1.DragElement = null;
            this.diagram1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.diagram1.GridSize = new System.Drawing.Size(20, 20);
            this.diagram1.Location = new System.Drawing.Point(3, 0);
            this.diagram1.Name = "diagram1";
            paging1.Enabled = true;
            margin1.Bottom = 0F;
            margin1.Left = 0F;
            margin1.Right = 0F;
            margin1.Top = 0F;
            paging1.Margin = margin1;
            paging1.Padding = new System.Drawing.SizeF(40F, 40F);
            paging1.Page = 1;
            paging1.PageSize = new System.Drawing.SizeF(793.7008F, 1122.52F);
            paging1.WorkspaceColor = System.Drawing.SystemColors.AppWorkspace;
            this.diagram1.Paging = paging1;
            this.diagram1.Size = new System.Drawing.Size(521, 380);
            this.diagram1.TabIndex = 0;
            this.diagram1.Zoom = 100F;
            this.diagram1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.diagram1_MouseUp);
            this.diagram1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.diagram1_MouseDown);
            this.diagram1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.diagram1_KeyUp);
            this.diagram1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.diagram1_MouseMove);
            this.diagram1.MouseLeave += new System.EventHandler(this.diagram1_MouseLeave);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ucWorkFlow1);
            this.ultraGroupBox3.Controls.Add(this.propertyGrid1);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraGroupBox3.Location = new System.Drawing.Point(675, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(200, 383);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ucWorkFlow1
            // 
            this.ucWorkFlow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWorkFlow1.Location = new System.Drawing.Point(3, 0);
            this.ucWorkFlow1.Name = "ucWorkFlow1";
            this.ucWorkFlow1.Size = new System.Drawing.Size(194, 189);
            this.ucWorkFlow1.TabIndex = 1;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propertyGrid1.Location = new System.Drawing.Point(3, 189);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(194, 191);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "开始.jpg");
            this.imageList1.Images.SetKeyName(1, "状态.jpg");
            this.imageList1.Images.SetKeyName(2, "结束.jpg");
            this.imageList1.Images.SetKeyName(3, "分叉.jpg");
            this.imageList1.Images.SetKeyName(4, "合并.jpg");
            this.imageList1.Images.SetKeyName(5, "决策.jpg");
            this.imageList1.Images.SetKeyName(6, "任务节点.jpg");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Controls.Add(this.ultraGroupBox1);
            this.panel1.Controls.Add(this.ultraGroupBox3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(875, 383);
            this.panel1.TabIndex = 3;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemRefresh,
            this.ItemAdd,
            this.ItemModify,
            this.ItemDelete,
            this.ItemDeployProcess,
            this.ItemClear,
            this.ItemClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(875, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // ItemRefresh
            // 
            this.ItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("ItemRefresh.Image")));
            this.ItemRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemRefresh.Name = "ItemRefresh";
            this.ItemRefresh.Size = new System.Drawing.Size(49, 22);
            this.ItemRefresh.Text = "刷新";
            // 
            // ItemAdd
            // 
            this.ItemAdd.Image = ((System.Drawing.Image)(resources.GetObject("ItemAdd.Image")));
            this.ItemAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemAdd.Name = "ItemAdd";
            this.ItemAdd.Size = new System.Drawing.Size(49, 22);
            this.ItemAdd.Text = "添加";
            // 
            // ItemModify
            // 
            this.ItemModify.Image = ((System.Drawing.Image)(resources.GetObject("ItemModify.Image")));
            this.ItemModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemModify.Name = "ItemModify";
            this.ItemModify.Size = new System.Drawing.Size(49, 22);
            this.ItemModify.Text = "修改";
            // 
            // ItemDelete
            // 
            this.ItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("ItemDelete.Image")));
            this.ItemDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemDelete.Name = "ItemDelete";
            this.ItemDelete.Size = new System.Drawing.Size(49, 22);
            this.ItemDelete.Text = "删除";
            // 
            // ItemClear
            // 
            this.ItemClear.Image = ((System.Drawing.Image)(resources.GetObject("ItemClear.Image")));
            this.ItemClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemClear.Name = "ItemClear";
            this.ItemClear.Size = new System.Drawing.Size(49, 22);
            this.ItemClear.Text = "清除";
            // 
            // ItemClose
            // 
            this.ItemClose.Image = ((System.Drawing.Image)(resources.GetObject("ItemClose.Image")));
            this.ItemClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemClose.Name = "ItemClose";
            this.ItemClose.Size = new System.Drawing.Size(49, 22);
            this.ItemClose.Text = "关闭";
            // 
            // ItemDeployProcess
            // 
            this.ItemDeployProcess.Image = ((System.Drawing.Image)(resources.GetObject("ItemDeployProcess.Image")));
            this.ItemDeployProcess.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemDeployProcess.Name = "ItemDeployProcess";
            this.ItemDeployProcess.Size = new System.Drawing.Size(73, 22);
            this.ItemDeployProcess.Text = "布署流程";
            // 
            // FrmWorkFlowDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 408);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "FrmWorkFlowDesign";
            this.Text = "工作流设计器";
            this.Load += new System.EventHandler(this.FrmWorkFlowDesign_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
