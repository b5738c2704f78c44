// Example: UcWorkFlowPic on a form, showing a deployed process colored by one instance's history.
//   mono MonitorExample.exe <deployed process name> <process instance id>
using System;
using System.Drawing;
using System.Windows.Forms;
using RalvoRix.CA06;
using RalvoRix.CD05;

namespace RalvoRix.CD05.Examples
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "流程监控";
            form.ClientSize = new Size(700, 480);
            UcWorkFlowPic pic = new UcWorkFlowPic();
            pic.Dock = DockStyle.Fill;
            pic.ob = new OpeBase();
            pic.ProcessName = args[0];
            pic.ProcessInstanceId = args[1];
            form.Controls.Add(pic);
            Application.Run(form);
        }
    }
}
