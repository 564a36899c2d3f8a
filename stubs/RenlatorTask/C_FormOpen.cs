// Stand-in for Dll_Modul_RenlatorTask.C_FormOpen (the maker's task plug-in): opens the task list
// of a task user. The task server is not here; its tasks are kept in the file
// RenlatorTasks-<task user code>.xml in the program's temp folder (xmlPath).
using System.Windows.Forms;

namespace Dll_Modul_RenlatorTask
{
    public static class C_FormOpen
    {
        /// <summary>Shows the task list of taskUserCode (task server at taskServer) for the program user userCode.</summary>
        public static void do_FormOpen_RenlatorTaskList(string module, Form owner, string xmlPath, string taskServer,
            string taskUserCode, string userCode, string code, string language, string extra)
        {
            var form = new TaskListForm(xmlPath + "RenlatorTasks-" + taskUserCode + ".xml", module, taskServer, taskUserCode, userCode, language);
            if (owner != null)
                form.Owner = owner;
            form.Show();
        }
    }
}
