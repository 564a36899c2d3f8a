// Stand-in for the task list window of the maker's task plug-in (Dll_Modul_RenlatorTask): the
// tasks of one task user, which the user adds to, edits, marks done and saves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dll_Modul_RenlatorTask
{
    public class TaskItem
    {
        public DateTime Date { get; set; } = DateTime.Now;
        public string Module { get; set; }
        public string User { get; set; }
        public string Subject { get; set; }
        public string Detail { get; set; }
        public bool Done { get; set; }
    }

    internal class TaskListForm : Form
    {
        private readonly string file;
        private readonly BindingList<TaskItem> tasks;

        public TaskListForm(string file, string module, string taskServer, string taskUserCode, string user, string language)
        {
            this.file = file;
            bool tr = language == "Tur";
            Text = (tr ? "Görevler" : "Tasks") + " - " + taskUserCode + " @ " + taskServer;
            Width = 800;
            Height = 450;
            tasks = new BindingList<TaskItem>(Load()) { AllowNew = true };
            tasks.AddingNew += (s, e) => e.NewObject = new TaskItem { Module = module, User = user };
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = tasks, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            var save = new Button { Text = tr ? "Kaydet" : "Save", Dock = DockStyle.Bottom };
            save.Click += (s, e) => Save();
            Controls.Add(grid);
            Controls.Add(save);
        }

        private List<TaskItem> Load()
        {
            if (!File.Exists(file))
                return new List<TaskItem>();
            using (var stream = File.OpenRead(file))
                return (List<TaskItem>)Serializer.Deserialize(stream);
        }

        private void Save()
        {
            using (var stream = File.Create(file))
                Serializer.Serialize(stream, new List<TaskItem>(tasks));
        }

        private static XmlSerializer Serializer => new XmlSerializer(typeof(List<TaskItem>));
    }
}
