/*
 * Keeps a registry that ties each navigation control, keyed by its Name, to a first label, a
 * second label, an action delegate and the control itself. It also keeps a file dialog filter
 * keyed by the label pair. Callers register controls with push, select one through CurrentLeftNav,
 * which leaves only that control checked and locked, and then call action to run its delegate or
 * read its labels and filter. The parameterless getters and action all work on the current
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PDF.MForm
{
    public class NavActionClass
    {
        /// <summary>
        /// Receives the control that was registered, together with its two labels, as stored by
        /// push.
        /// </summary>
        public delegate void ActionDelegate(LeftNavUserControl leftNav, string firstLabel, string secondLabel);

       

        /// <summary>
        /// These four keys name the entries of each per-control dictionary built by push.
        /// </summary>
        public const string FIRST = "first_label";
        public const string SECOND = "second_label";
        public const string SOURCE = "source";
        public const string ACTION = "action";

        /// <summary>
        /// First-label values that push recognizes when choosing a file filter.
        /// </summary>
        public const string PDF = "PDF";
        public const string IMG = "IMG";
        public const string PPT = "PPT";
        public const string EXCEL = "EXCEL";
        public const string TEXT = "TEXT";
        public const string HTML = "HTML";
        public const string WORD = "WORD";


        /// <summary>
        /// Each element is a dialog filter string of description and pattern parts separated by
        /// bars; push chooses one of elements 1 to 7 based on the first label.
        /// </summary>
        private static string[] FILE_FILTER = {"全部文件(*.*)|(*.*)",
            "PDF文件(*.pdf)|*.pdf",
            "全部(*.doc;*.docx)|*.doc;*.docx|Word Document 2003(*.doc)|*.doc|Word Document 2007(*.docx)|*.docx",
            "全部(*.xls;*.xlsx)|*.xls;*.xlsx|Excel Workbook 2003(*.xls)|*.xls|Excel Workbook 2007(*.xlsx)|*.xlsx",
            "图片文件(*.jpg,*.gif,*.bmp,*.png,*.tiff)|*.jpg;*.gif;*.bmp;*.png;*.tiff",
            "全部(*.ppt;*.pptx)|*.ppt;*.pptx|PowerPoint Presentation 2003 (.ppt)|*.ppt|PowerPoint Presentation 2007 (.pptx)|*.pptx",
            "超文本 HTM(.htm)|*.htm|超文本文件 HTML(.html)|*.html",
            "文本文件(.txt)|*.txt",
            "图片文件(*.jpg,*.gif,*.bmp,*.png,*.tiff)|*.jpg;*.gif;*.bmp;*.png;*.tiff|PowerPoint Presentation 2003 (.ppt)|*.ppt|PowerPoint Presentation 2007 (.pptx)|*.pptx|Word Document 2003(*.doc)|*.doc|Word Document 2007(*.docx)|*.docx|Excel Workbook 2003(*.xls)|*.xls|Excel Workbook 2007(*.xlsx)|*.xlsx|超文本 HTM(.htm)|*.htm|超文本文件 HTML(.html)|*.html|文本文件(.txt)|*.txt"};


        /// <summary>
        /// Keyed by control Name, so two controls with the same Name cannot both be registered.
        /// </summary>
        private IDictionary<string, IDictionary<string, object>> dictionary = new Dictionary<string, IDictionary<string, object>>();
        /// <summary>
        /// Keyed by the first label, a bar and the second label; for example, push(nav, "WORD",
        /// "x", d) creates the key "WORD|x".
        /// </summary>
        private IDictionary<string, string> fileFilter = new Dictionary<string, string>();

        private LeftNavUserControl currLeftNavUserControl;

        public string getFileFilter()
        {
            return getFileFilter(currLeftNavUserControl);
        }

        public string getFileFilter(LeftNavUserControl leftNavUserControl)
        {
            string firstLabel = getFirstLabel(leftNavUserControl);
            string secondLabel = getSecondLabel(leftNavUserControl);
            // The indexer throws KeyNotFoundException when push stored no filter for the pair.
            // This happens when the first label is not one of the seven constants, or when the
            // control is null or unregistered, because the null labels then form the key "|".
            return this.fileFilter[firstLabel + "|" + secondLabel];
        }

        public string getFirstLabel()
        {
            return getFirstLabel(currLeftNavUserControl);
        }

        /// <summary>
        /// Returns null both for a null control and for a control whose Name was never pushed.
        /// </summary>
        public string getFirstLabel(LeftNavUserControl leftNavUserControl)
        {
            if (leftNavUserControl == null)
            {
                return null;
            }
            bool result = dictionary.ContainsKey(leftNavUserControl.Name);
            if (result)
            {
                IDictionary<string, object> entry = this.dictionary[leftNavUserControl.Name];
                return (string)entry[FIRST];
            }
            return null;
        }

        public string getSecondLabel()
        {
            return getSecondLabel(currLeftNavUserControl);
        }

        public string getSecondLabel(LeftNavUserControl leftNavUserControl)
        {
            if (leftNavUserControl == null)
            {
                return null;
            }
            bool result = dictionary.ContainsKey(leftNavUserControl.Name);
            if (result)
            {
                IDictionary<string, object> entry = this.dictionary[leftNavUserControl.Name];
                return (string)entry[SECOND];
            }
            return null;
        }

        public LeftNavUserControl CurrentLeftNav
        {
            get { return currLeftNavUserControl; }
            set
            {
                this.currLeftNavUserControl = value;
                // Every registered control is reset first, so only the new value ends up checked;
                // the value must be non-null because its flags are set after the loop.
                foreach (IDictionary<string, object> dic in dictionary.Values)
                {
                    LeftNavUserControl leftUserControl = (LeftNavUserControl)dic[SOURCE];
                    leftUserControl.LockeCheck = false;
                    leftUserControl.Check = false;
                }
                currLeftNavUserControl.LockeCheck = true;
                currLeftNavUserControl.Check = true;
            }
        }

        public void push(LeftNavUserControl leftNav, IDictionary<string, object> dic)
        {
            // Dictionary.Add throws ArgumentException when the Name is already present.
            dictionary.Add(leftNav.Name, dic);
        }

        public void push(LeftNavUserControl leftNav, string firstLabel, string secondLabel, ActionDelegate actionDelegate)
        {
            IDictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(FIRST, firstLabel);
            dic.Add(SECOND, secondLabel);
            dic.Add(ACTION, actionDelegate);
            dic.Add(SOURCE, leftNav);
            // The control entry is stored before the filter, so if a new Name reuses an existing
            // label pair, the entry stays registered when the filter Add throws.
            push(leftNav, dic);


            // For example, push(nav, "PDF", "merge", d) stores the key "PDF|merge" with the plain
            // PDF filter; an unrecognized first label stores no filter at all.
            if (firstLabel == NavActionClass.PDF)
            {
                fileFilter.Add(firstLabel + "|" + secondLabel, NavActionClass.FILE_FILTER[1]);
            }
            else if (firstLabel == NavActionClass.WORD)
            {
                fileFilter.Add(firstLabel + "|" + secondLabel, NavActionClass.FILE_FILTER[2]);
            }
            else if (firstLabel == NavActionClass.EXCEL)
            {
                fileFilter.Add(firstLabel + "|" + secondLabel, NavActionClass.FILE_FILTER[3]);
            }
            else if (firstLabel == NavActionClass.IMG)
            {
                fileFilter.Add(firstLabel + "|" + secondLabel, NavActionClass.FILE_FILTER[4]);
            }
            else if (firstLabel == NavActionClass.PPT)
            {
                fileFilter.Add(firstLabel + "|" + secondLabel, NavActionClass.FILE_FILTER[5]);
            }
            else if (firstLabel == NavActionClass.HTML)
            {
                fileFilter.Add(firstLabel + "|" + secondLabel, NavActionClass.FILE_FILTER[6]);
            }
            else if (firstLabel == NavActionClass.TEXT)
            {
                fileFilter.Add(firstLabel + "|" + secondLabel, NavActionClass.FILE_FILTER[7]);
            }
        }

        public bool action()
        {
            Console.Write("2");
            if (CurrentLeftNav == null)
            {
                return false;
            }
            // Returns false without running anything when no control is current or the current one
            // was never registered; otherwise it returns true after the delegate runs.
            bool result = dictionary.ContainsKey(CurrentLeftNav.Name);
            if (result)
            {
                IDictionary<string, object> entry = this.dictionary[currLeftNavUserControl.Name];
                ActionDelegate action = (ActionDelegate)entry[ACTION];
                // The cast expects the ACTION entry to hold an ActionDelegate, as the
                // four-argument push stores it; a dictionary passed straight to the two-argument
                // push must use the same keys.
                action(currLeftNavUserControl, (string)entry[FIRST], (string)entry[SECOND]);
            }
            return result;
        }
    }
}
