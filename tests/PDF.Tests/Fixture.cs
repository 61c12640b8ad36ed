using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PDF.ListControls;
using PDF.MForm;
using Xunit;

// MainForm's static state, the licence server's port and the options file are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDF.Tests
{
    /// <summary>Test data, a scratch folder, and the private parts that MainForm joins.</summary>
    static class Fixture
    {
        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pdf-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Lists the inputs in a ListViewPlus and converts each row through PDFAction.action,
        /// as MainForm.WorkThread does, into a new folder.
        /// </summary>
        public static ListViewPlus Convert(string first, string second, string pageRange, out string folder, params string[] inputs)
        {
            ListViewPlus list = new ListViewPlus { ConversionPageDefaultText = pageRange };
            PDFAction action = new PDFAction { ListView = list, ActionCallback = () => { } };
            foreach (string input in inputs)
            {
                list.AddFile(new ItemInfomation(Data(input)));
            }
            folder = NewFolder();
            for (int i = 0; i < list.Items.Count; i++)
            {
                action.action(first, second, Path.Combine(folder, Path.GetFileNameWithoutExtension(inputs[i])), i);
            }
            foreach (ListViewItem row in list.Items)
            {
                Assert.Equal(StatusType.ConvertSuccess, ((ItemInfomation)row.Tag).Status);
            }
            return list;
        }
    }
}
