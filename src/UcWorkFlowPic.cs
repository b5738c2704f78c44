/*
 * Shows a stored workflow definition as a diagram and highlights how far one process instance has
 * run. On load, the control asks the server through ob for the definition XML by ProcessName and
 * for the instance's history by ProcessInstanceId. It then rebuilds the diagram model from the XML
 * and colours visited nodes and links red. The history sits in htable, keyed by node label text,
 * and is read both while shapes are created and afterwards in setActivityColor. So it must be
 * fetched before the XML becomes shapes. Each shape's Tag holds a BaseClsInfo or subclass whose
 * StartShape and EndShape lists of link keys tie a node to its outgoing and incoming transitions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using Crainiate.Diagramming;
using RalvoRix.CA06;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using RalvoRix.SA07;
using Label = Crainiate.Diagramming.Label;

namespace RalvoRix.CD05
{
    /// <summary>
    /// 流程图主面板
    /// </summary>
    public class UcWorkFlowPic : System.Windows.Forms.UserControl
    {

        #region 成员变量

        /// <summary>
        /// Hosts the diagram model. Shapes are keyed by generated CKeys such as Task1, and links by
        /// keys such as connector0.
        /// </summary>
        private Crainiate.Diagramming.Forms.Diagram diagram1;
        /// <summary>
        /// 操作部件
        /// </summary>
        private OpeBase ope = null;
        private string processName = null;
        private string processInstanceId = null;
        /// <summary>
        /// History returned by queryActivityTask: node label text maps to a CoreHositoryBean, and
        /// the ISEND key holds the end status. It starts empty so the colour checks work when no
        /// history arrives.
        /// </summary>
        private Hashtable htable = new Hashtable();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        public UcWorkFlowPic()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Server access used by both queries. It must be assigned before the control loads,
        /// because queryActivityTask calls it outside any try block.
        /// </summary>
        [Description("")]
        [Category("基本信息")]
        [Browsable(true)]
        public OpeBase ob
        {
            get { return ope; }
            set { ope = value; }
        }
        /// <summary>
        /// Sent as the only server parameter when fetching the definition XML.
        /// </summary>
        [Description("流程图XML文件名")]
        [Category("基本信息")]
        [Browsable(true)]
        public string ProcessName
        {
            get { return processName; }
            set { processName = value; }
        }

        /// <summary>
        /// Hidden from the designer. It is sent as the only parameter of the active-task query.
        /// </summary>
        [Description("流程实例ID")]
        [Category("基本信息")]
        [Browsable(false)]
        public string ProcessInstanceId
        {
            get { return processInstanceId; }
            set { processInstanceId = value; }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 控件加载时,生成控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcWorkFlowPic_Load(object sender, EventArgs e)
        {
            // Stays empty if the fetch throws, and the check below treats empty as nothing to
            // draw.
            String processXmlContent = "";
            try
            {
                processXmlContent = queryProcessXml();
            }
            catch
            {
            }
            // Runs before the XML is parsed so genLoadShape can already colour nodes found in
            // htable.
            queryActivityTask();
            try
            {
                // Removes shapes and links from any earlier load, so shape ordinals from
                // getShapeNum and connector numbers restart at the beginning.
                diagram1.Clear();
                // Returning here also skips setActivityColor.
                if (processXmlContent.Equals("")) return;

                // LoadXml strips the XML declaration so that ChildNodes[0] in xmlToProcess is the
                // root element.
                XmlDocument xmlContent = LoadXml(processXmlContent);
                xmlToProcess(xmlContent);
            }
            catch (Exception er)
            {
                // Discards a partly built diagram before reporting the error. Colouring afterwards
                // runs on the empty model.
                diagram1.Clear();
                MessageBox.Show("加载流程图出错：" + er.Message);
            }
            setActivityColor();
        }

        /// <summary>
        /// Fills aDataTable through ExecuteQueryToDataTable and returns the content column of the
        /// first row. It returns an empty string when the server reports -1 or no row comes back.
        /// </summary>
        private String queryProcessXml()
        {

            DataTable aDataTable = new DataTable();
            CoreClientParam aCoreClientParam = new CoreClientParam();
            aCoreClientParam.ServerName = "RalvoRix.SA07.CoreProcessBaseInfoMonitoring";
            aCoreClientParam.MethodName = "queryProcessXml";
            aCoreClientParam.ServerParams = new object[] { ProcessName };
            aCoreClientParam.SourceDataTable = aDataTable;

            aCoreClientParam = ob.ExecuteQueryToDataTable(aCoreClientParam);
            if (aCoreClientParam.ReturnCode == -1) return "";
            if (aDataTable.Rows.Count == 0) return "";
            return aDataTable.Rows[0]["content"].ToString();
        }

        /// <summary>
        /// Replaces htable with the Hashtable the server returns. On ReturnCode -1, htable keeps
        /// its previous contents.
        /// </summary>
        private void queryActivityTask()
        {

            DataTable aDataTable = new DataTable();
            CoreClientParam aCoreClientParam = new CoreClientParam();
            aCoreClientParam.ServerName = "RalvoRix.SA07.CoreProcessBaseInfoMonitoring";
            aCoreClientParam.MethodName = "queryActiveTask";
            aCoreClientParam.ServerParams = new object[] { ProcessInstanceId };

            aCoreClientParam = ob.ExecuteQuery(aCoreClientParam);
            if (aCoreClientParam.ReturnCode == -1) return ;
            htable = aCoreClientParam.ReturnObject as Hashtable;
        }

        /// <summary>
        /// 根据查询出的流转信息,设置节点的颜色
        /// </summary>
        private void setActivityColor()
        {
            // For each shape: when any history exists, the start node and its first outgoing link
            // turn red. A node whose label is in htable turns red, gets its begin and end dates as
            // a tooltip, and reddens its outgoing links labelled with the recorded transition
            // name. The end node turns red when ISEND is "ended".
            foreach (KeyValuePair<String, Shape> shapeKeyValue in diagram1.Model.Shapes)
            {
                Shape mShape = diagram1.Model.Shapes[shapeKeyValue.Key];
                BaseClsInfo shapeInfo = mShape.Tag as BaseClsInfo;
                if (htable.Count > 0)
                {
                    if (shapeInfo.Type == CoreNodeType.Start)
                    {
                        mShape.BorderColor = Color.Red;
                        // StartShape[0] is the key of the first transition xmlToProcess read under
                        // the start element. That same key indexes diagram1.Model.Lines.
                        Link link1 = diagram1.Model.Lines[shapeInfo.StartShape[0].ToString()] as Link;
                        link1.BorderColor = Color.Red;
                        link1.Start.Marker.BorderColor = Color.Red;
                        link1.End.Marker.BorderColor = Color.Red;
                        link1.LocatePort(new Port());
                    }
                }
                if (htable.Contains(mShape.Label.Text))
                {
                    CoreHositoryBean node = htable[mShape.Label.Text] as CoreHositoryBean;
                    mShape.BorderColor = Color.Red;
                    mShape.Tooltip = "开始时间：" + node.getBeginDate()
                    + "\n结束时间：" + node.getEndDate();
                    foreach (KeyValuePair<String, Line> shapeKeyValue1 in diagram1.Model.Lines)
                    {
                        Link link1 = diagram1.Model.Lines[shapeKeyValue1.Key] as Link;
                        // The label match alone could also hit a same-named transition leaving
                        // another node, so the link's key must be in this node's StartShape too.
                        if (node.getTransitionName().Equals(link1.Label.Text)
                            && shapeInfo.StartShape.Contains(link1.Key))
                        {
                            link1.BorderColor = Color.Red;
                            link1.Start.Marker.BorderColor = Color.Red;
                            link1.End.Marker.BorderColor = Color.Red;
                        }
                    }

                }
                // ISEND is a status entry in the same table, not a node name.
                if (htable.Contains("ISEND"))
                {
                    if (htable["ISEND"].ToString().Equals("ended"))
                    {
                        if (shapeInfo.Type == CoreNodeType.End)
                        {
                            mShape.BorderColor = Color.Red;
                        }
                    }
                }
            }
        }
        #region 加载XML文件到流程图
        /// <summary>
        /// 将XML转为流程图
        /// </summary>
        /// <param name="xmlContent"></param>
        private void xmlToProcess(XmlDocument xmlContent)
        {
            // The root element's attributes fill the PlaneAttr that becomes the diagram's Tag.
            XmlNode rootModel = xmlContent.ChildNodes[0];
            PlaneAttr attribute = new PlaneAttr();
            attribute.Type = CoreNodeType.plane;
            foreach (XmlAttribute aXmlAttr in rootModel.Attributes)
            {

                if (aXmlAttr.Name == "name")
                {
                    attribute.Name = aXmlAttr.Value;
                }
                if (aXmlAttr.Name == "key")
                {
                    attribute.Key = aXmlAttr.Value;
                }
                if (aXmlAttr.Name == "version")
                {
                    attribute.Version = aXmlAttr.Value;
                }
                if (aXmlAttr.Name == "description")
                {
                    attribute.Description = aXmlAttr.Value;
                }
            }
            this.diagram1.Tag = attribute;
            // The first pass creates every node, so the second pass can link to nodes declared
            // later in the file. Element names not listed in the switch are skipped.
            foreach (XmlNode aXmlNode in xmlContent.ChildNodes[0].ChildNodes)
            {
                switch (aXmlNode.Name)
                {
                    case "start":
                    case "state":
                    case "join":
                    case "fork":
                        // ToTitleCase turns the element name into the enum member name for
                        // Enum.Parse, for example "fork" into "Fork".
                        TextInfo ti = Thread.CurrentThread.CurrentCulture.TextInfo;
                        Bitmap bm;
                        if (aXmlNode.Name == "start")
                        {
                            bm = Properties.Resources.开始;
                        }
                        else if (aXmlNode.Name == "state")
                        {
                            bm = Properties.Resources.状态;
                        }
                        else if (aXmlNode.Name == "join")
                        {
                            bm = Properties.Resources.合并;
                        }
                        else
                        {
                            bm = Properties.Resources.分叉;
                        }
                        genLoadShape(bm, (CoreNodeType)Enum.Parse(typeof(CoreNodeType), ti.ToTitleCase(aXmlNode.Name)), aXmlNode);
                        break;


                    case "task":
                        genLoadShape(Properties.Resources.任务节点, CoreNodeType.Task, aXmlNode);
                        break;

                    case "decision":
                        genLoadShape(Properties.Resources.决策, CoreNodeType.Decision, aXmlNode);
                        break;

                    case "end":
                        genLoadShape(Properties.Resources.结束, CoreNodeType.End, aXmlNode);
                        break;

                }

            }
            // The second pass reads each node's child elements. Transition elements become links,
            // and handler elements set HandlerClass on the node's DecisionAttr.
            foreach (XmlNode aXmlNode in xmlContent.ChildNodes[0].ChildNodes)
            {
                foreach (XmlNode xn in aXmlNode.ChildNodes)
                {
                    if (xn.Name == "transition")
                    {
                        // Ends are found by node name. findShape returns null for an unknown name,
                        // which leaves that end unattached and skips the matching list update
                        // below.
                        Shape srcShape = findShape(aXmlNode.Attributes["name"].Value);
                        Shape destShape = findShape(xn.Attributes["to"].Value);

                        Link link = new Link();
                        link.AllowMove = false;
                        link.Start.Shape = srcShape;
                        link.DrawShadow = false;
                        link.AllowMove = true;
                        link.End.Marker = new Arrow();
                        link.Start.Marker = new Marker(MarkerStyle.FilledRectangle);
                        link.End.Shape = destShape;

                        link.Start.AllowMove = false;
                        link.End.AllowMove = false;
                        Transition aTran = new Transition();
                        aTran.Name = xn.Attributes["name"].Value;
                        aTran.Type = CoreNodeType.Transition;
                        aTran.To = xn.Attributes["to"].Value;
                        // G records the start point as "x,y" text, read after the source shape is
                        // attached.
                        aTran.G = link.Start.Location.X + "," + link.Start.Location.Y;
                        // The key uses the current line count, so links are numbered connector0,
                        // connector1 and so on in reading order. This relies on the model being
                        // cleared before loading.
                        aTran.CKey = "connector" + diagram1.Model.Lines.Count.ToString();
                        link.Label = new Label(aTran.Name);

                        BaseClsInfo srcInfo = link.Start.Shape == null ? null : link.Start.Shape.Tag as BaseClsInfo;
                        BaseClsInfo destInfo = link.End.Shape == null ? null : link.End.Shape.Tag as BaseClsInfo;
                        if (srcInfo != null)
                        {
                            // Registering the key on both ends lets setActivityColor find a node's
                            // outgoing links through StartShape.
                            srcInfo.StartShape.Add(aTran.CKey);
                        }
                        if (destInfo != null)
                        {
                            destInfo.EndShape.Add(aTran.CKey);
                        }

                        link.Tag = aTran;
                        diagram1.Model.Lines.Add(aTran.CKey, link);
                        diagram1.Model.ApplyTheme(Themes.Office);

                    }
                    if (xn.Name == "handler")
                    {

                        Shape srcShape = findShape(aXmlNode.Attributes["name"].Value);
                        // The handler class is stored on the DecisionAttr that genLoadShape
                        // attached to the parent node.
                        DecisionAttr info = srcShape.Tag as DecisionAttr;
                        info.HandlerClass = xn.Attributes["class"].Value;

                    }
                }
            }

            // Turns paging off after loading, overriding the paged setup from InitializeComponent.
            diagram1.Paging.Enabled = false;
            diagram1.Model.ApplyTheme(Themes.Office);
            diagram1.Refresh();
        }

        /// <summary>
        /// 生成并装载图形
        /// </summary>
        /// <param name="bitmap">文件图形</param>
        /// <param name="coreNodeType">节点类型</param>
        /// <param name="xn">xmlNode</param>
        private void genLoadShape(Bitmap bitmap, CoreNodeType coreNodeType, XmlNode xn)
        {

            // Every branch reads name and g, where g is "x,y,width,height" parsed by float.Parse
            // under the current culture. For example, "100,20,48,48" places the shape at (100,20)
            // with a size of 48 by 48.
            Shape shape = new Shape();
            shape.AllowMove = false;
            shape.Image = new Crainiate.Diagramming.Image(bitmap);
            shape.Image.Location = new Point(10, 2);
            // Combines the type with a per-type ordinal. With two Task shapes already present, the
            // next id is Task3, which becomes the CKey and the dictionary key.
            string id = coreNodeType.ToString() + getShapeNum(coreNodeType);
            switch (coreNodeType)
            {
                case CoreNodeType.Start:
                case CoreNodeType.State:
                case CoreNodeType.Fork:
                case CoreNodeType.Join:
                    BaseClsInfo baseInfo = new BaseClsInfo();
                    string name = xn.Attributes["name"].Value;
                    string g = xn.Attributes["g"].Value;
                    String[] pos = g.Split(',');
                    shape.Label = new Label(name);
                    shape.Label.LineAlignment = StringAlignment.Far;
                    shape.Location = new PointF(float.Parse(pos[0]), float.Parse(pos[1]));
                    shape.Width = float.Parse(pos[2]);
                    shape.Height = float.Parse(pos[3]);
                    baseInfo.Name = name;
                    baseInfo.CKey = id;
                    baseInfo.Type = coreNodeType;
                    shape.Tag = baseInfo;
                    // Start, state, fork and join nodes named in htable are drawn red and the rest
                    // green. Decision and end nodes start green and only setActivityColor can
                    // recolour them.
                    if (htable.Contains(name))
                    {
                        shape.BorderColor = Color.Red;

                    }
                    else
                    {
                        shape.BorderColor = Color.Green;
                    }
                    this.diagram1.Model.Shapes.Add(baseInfo.CKey, shape);
                break;
                case CoreNodeType.Decision:
                    DecisionAttr aBase = new DecisionAttr();
                    string name1 = xn.Attributes["name"].Value;
                    string g1 = xn.Attributes["g"].Value;

                    String[] pos1 = g1.Split(',');
                    shape.Label = new Label(name1);
                    shape.Label.LineAlignment = StringAlignment.Far;
                    shape.Location = new PointF(float.Parse(pos1[0]), float.Parse(pos1[1]));
                    shape.Width = float.Parse(pos1[2]);
                    shape.Height = float.Parse(pos1[3]);
                    aBase.Name = name1;
                    aBase.CKey = id;
                    aBase.Type = coreNodeType;
                    // expr and lang are optional and stay null when absent.
                    if (xn.Attributes["expr"] != null)
                    {
                        aBase.Expression = xn.Attributes["expr"].Value;
                    }
                    if (xn.Attributes["lang"] != null)
                    {
                        aBase.Lauguage = xn.Attributes["lang"].Value;
                    }
                    shape.Tag = aBase;
                    shape.BorderColor = Color.Green;
                    this.diagram1.Model.Shapes.Add(aBase.CKey, shape);
                    break;
                case CoreNodeType.Task:
                    TaskAttr aTask = new TaskAttr();
                    string name2 = xn.Attributes["name"].Value;
                    string g2 = xn.Attributes["g"].Value;

                    String[] pos2 = g2.Split(',');
                    shape.Label = new Label(name2);
                    shape.Label.LineAlignment = StringAlignment.Far;
                    shape.Location = new PointF(float.Parse(pos2[0]), float.Parse(pos2[1]));
                    shape.Width = float.Parse(pos2[2]);
                    shape.Height = float.Parse(pos2[3]);
                    aTask.Name = name2;
                    aTask.CKey = id;
                    aTask.Type = coreNodeType;
                    // A task with more than two attributes takes its third attribute as its
                    // sub-type. The attribute name, with "-" replaced by "_", must match a
                    // CoreNType member, and its value becomes Expression. This relies on name and
                    // g coming first in document order.
                    if (xn.Attributes.Count > 2)
                    {
                        aTask.NType = (CoreNType)Enum.Parse(typeof(CoreNType), xn.Attributes[2].Name.Replace("-", "_"));
                        aTask.Expression = xn.Attributes[xn.Attributes[2].Name].Value;
                    }
                    shape.Tag = aTask;

                    // Visited tasks get a red fill as well as a red border.
                    if (htable.Contains(name2))
                    {
                        shape.BorderColor = Color.Red;
                        shape.BackColor = Color.Red;
                    }
                    else
                    {
                        shape.BorderColor = Color.Green;
                    }
                    this.diagram1.Model.Shapes.Add(aTask.CKey, shape);
                    break;
                case CoreNodeType.End:
                    EndAttr aEnd = new EndAttr();
                    string name3 = xn.Attributes["name"].Value;
                    string g3 = xn.Attributes["g"].Value;
                    String[] pos3 = g3.Split(',');
                    shape.Label = new Label(name3);
                    shape.Label.LineAlignment = StringAlignment.Far;
                    shape.Location = new PointF(float.Parse(pos3[0]), float.Parse(pos3[1]));
                    shape.Width = float.Parse(pos3[2]);
                    shape.Height = float.Parse(pos3[3]);
                    aEnd.Name = name3;
                    aEnd.CKey = id;
                    aEnd.Type = coreNodeType;
                    // ends and state are optional and stay null when absent.
                    if (xn.Attributes["ends"] != null)
                    {
                        aEnd.Ends = xn.Attributes["ends"].Value;
                    }
                    if (xn.Attributes["state"] != null)
                    {
                        aEnd.State = xn.Attributes["state"].Value;
                    }
                    shape.Tag = aEnd;
                    shape.BorderColor = Color.Green;
                    this.diagram1.Model.Shapes.Add(aEnd.CKey, shape);
                    break;

            }

        }

        /// <summary>
        /// Scans all shapes because they are keyed by CKey, not by name. It returns the first shape
        /// whose Tag name matches, or null.
        /// </summary>
        public Shape findShape(string str)
        {
            foreach (KeyValuePair<String, Shape> aKeyValue in diagram1.Model.Shapes)
            {
                Shape aShape = diagram1.Model.Shapes[aKeyValue.Key];
                BaseClsInfo baseInfo = aShape.Tag as BaseClsInfo;
                if (baseInfo.Name == str)
                {
                    return aShape;
                }

            }
            return null;
        }
        /// <summary>
        /// Counts shapes of the given type already in the model and adds one, so numbering starts
        /// at 1 for each type.
        /// </summary>
        private int getShapeNum(CoreNodeType coreNodeType)
        {
            int iNum = 1;
            foreach (KeyValuePair<String, Shape> aKeyValue in diagram1.Model.Shapes)
            {
                Shape aShape = diagram1.Model.Shapes[aKeyValue.Key];
                BaseClsInfo baseInfo = aShape.Tag as BaseClsInfo;
                if (baseInfo.Type == coreNodeType)
                {
                    iNum++;
                }
            }
            return iNum;
        }
        #endregion
        /// <summary>
        /// 加载XML 
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        private XmlDocument LoadXml(string strXml)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the document are not
            // fetched.
            xml.XmlResolver = null;
            // An empty string yields an empty document instead of a parse error.
            if (strXml != "")
            {
                xml.LoadXml(strXml);
                // A document holding nothing besides the declaration makes this return null.
                if (!this.CheckXmlDocument(xml))
                {
                    return null;
                }
            }
            return xml;
        }

        /// <summary>
        /// check the file is valid, remove the first node since the first node may be the version of the xml file
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private Boolean CheckXmlDocument(XmlDocument xml)
        {
            //check the null
            if (xml == null) return false;
            if (xml.ChildNodes.Count == 0) return false;

            //remove fisrt node, which is the model version   
            if (xml.FirstChild.Name == "xml")
            {
                // The declaration node's Name is "xml". Removing it leaves the root element as the
                // first child for xmlToProcess.
                xml.RemoveChild(xml.FirstChild);
            }

            // Fails when the declaration was the only node.
            if (xml.ChildNodes.Count == 0) return false;


            return true;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false</param>
        protected override void Dispose(bool disposing)
        {
            // Only the base disposal runs while components stays null, and InitializeComponent
            // never assigns it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 控件初始化代码
        /// <summary>
        /// Designer setup: diagram1 fills the control with paging on. The Load subscription at the
        /// end is what starts the whole load sequence.
        /// </summary>
        private void InitializeComponent()
        {
            Crainiate.Diagramming.Forms.Paging paging1 = new Crainiate.Diagramming.Forms.Paging();
            Crainiate.Diagramming.Forms.Margin margin1 = new Crainiate.Diagramming.Forms.Margin();
            this.diagram1 = new Crainiate.Diagramming.Forms.Diagram();
            this.SuspendLayout();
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
            this.diagram1.Location = new System.Drawing.Point(0, 0);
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
            this.diagram1.Size = new System.Drawing.Size(667, 463);
            this.diagram1.TabIndex = 1;
            this.diagram1.Zoom = 100F;
            // 
            // UcWorkFlowPic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diagram1);
            this.Name = "UcWorkFlowPic";
            this.Size = new System.Drawing.Size(667, 463);
            this.Load += new System.EventHandler(this.UcWorkFlowPic_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }
    
}
