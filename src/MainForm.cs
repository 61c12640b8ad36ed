/*
 * Hosts the main window of a file conversion tool, with its own caption buttons in place of the
 * standard ones. The left column picks a conversion pair, the center list holds the queued files,
 * and the bottom strip adds files, picks an output folder and starts work. The constructor
 * registers each conversion entry with a source label, a target label and pdfAndFile as its
 * handler, and wires the helper objects to the list and the preview image. A run starts a
 * background thread that walks the list and hands each pending file to pdfAction with the current
 * labels and an output path. On load, a second thread checks network reachability and activation
 * and updates the version label and the activation entry. Dragging the top panel moves the window.
 */
using PDF.ListControls;
using PDF.Utils;
using System;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace PDF.MForm
{
    public class MainForm : Form
    {
        //鼠标偏移量
        private Point mouseOffset;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.PictureBox mainIconPicture;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label versionLabel;
        private MainNavUserControl helpMainNav;
        private MainNavUserControl aboutMainNav;
        private MainNavUserControl marketMainNav;
        private MainNavUserControl activityMainNav;
        private LeftNavUserControl pdfleftNav;
        private LeftNavUserControl pdfToTXTleftNav;
        private LeftNavUserControl pdfToHTMLleftNav;
        private LeftNavUserControl pdfToPPTleftNav;
        private LeftNavUserControl pdfToExcelleftNav;
        private LeftNavUserControl pdfToWordleftNav;
        private LeftNavUserControl imgToPDFleftNav;
        private LeftNavUserControl pptToPDFleftNav;
        private LeftNavUserControl excelToPDFleftNav;
        private LeftNavUserControl wordToPDFleftNav;
        private LeftNavUserControl fileleftNav;
        private LeftNavUserControl pdfToIMGleftNav;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox closePicture;
        private System.Windows.Forms.PictureBox maxPicture;
        private System.Windows.Forms.PictureBox minPicture;
        private System.Windows.Forms.PictureBox filePicture;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private IconButtonUserControl cleanIconButton;
        private IconButtonUserControl addDirIconButton;
        private IconButtonUserControl addFileIconButton;
        private ButtonStartUserControl buttonStart;
        private FileUserControl fileUserControl;
        private System.Windows.Forms.Panel panel3;
        private IconLabelUserControl qqIconLabel;
        private IconLabelUserControl phoneIconLabel;
        private IconLabelUserControl helpIconLabel;
        private IconLabelUserControl buyIconLabel;
        private UIMainUserControl uiImageMain;
        private PDF.ListControls.ListViewPlus listView;
        /// <summary>
        /// Registry of left-nav entries: which one is current, its two labels and its file filter;
        /// both the UI thread and the worker thread read from it.
        /// </summary>
        private NavActionClass navActionClass = new NavActionClass();
        /// <summary>
        /// Carries out add file, add folder, clear and per-row actions against listView; the
        /// constructor gives it the list and the preview control before any click can reach it.
        /// </summary>
        private IconButtonAction iconButtonAction = new IconButtonAction();
        /// <summary>
        /// Performs one conversion per action call; WorkThread assigns its ListView before the
        /// first call.
        /// </summary>
        private PDFAction pdfAction = new PDFAction();

        public MainForm()
        {
            //关闭运行时对跨线程调用控件的检查
            Control.CheckForIllegalCrossThreadCalls = false;
            // The push calls must follow InitializeComponent, because before it the nav fields are
            // still null; the default current entry matches pdfToWordleftNav being drawn checked
            // and locked by the designer.
            InitializeComponent();
            navActionClass.push(pdfToTXTleftNav, "PDF", "TEXT", pdfAndFile);
            navActionClass.push(pdfToHTMLleftNav, "PDF", "HTML", pdfAndFile);
            navActionClass.push(pdfToPPTleftNav, "PDF", "PPT", pdfAndFile);
            navActionClass.push(pdfToExcelleftNav, "PDF", "EXCEL", pdfAndFile);
            navActionClass.push(pdfToWordleftNav, "PDF", "WORD", pdfAndFile);
            navActionClass.push(imgToPDFleftNav, "IMG", "PDF", pdfAndFile);
            navActionClass.push(pptToPDFleftNav, "PPT", "PDF", pdfAndFile);
            navActionClass.push(excelToPDFleftNav, "EXCEL", "PDF", pdfAndFile);
            navActionClass.push(wordToPDFleftNav, "WORD", "PDF", pdfAndFile);
            navActionClass.push(pdfToIMGleftNav, "PDF", "IMG", pdfAndFile);
            //默认的当前左侧导航是PDF转换Word
            navActionClass.CurrentLeftNav = pdfToWordleftNav;
            //按钮动作
            iconButtonAction.ListViewPlus = listView;
            iconButtonAction.UIMain = uiImageMain;
            pdfAction.ActionCallback = new PDFAction.ActionCallbackDelegate(pdfAndFileCallback);
        }

        //文件和PDF的互相转换,文件转PDF,PDF转文件，都在这里完成
        private void pdfAndFile(LeftNavUserControl leftNav, string firstLabel, string secondLabel)
        {

            //刷新按钮状态
            if (listView.Items.Count > 0)
            {
                // Start stays disabled while the thread runs, and only WorkThread re-enables it
                // after its loop; an empty list starts nothing and leaves the button as it was.
                // IsBackground lets the process exit without waiting for the loop.
                buttonStart.Enabled = false;
                System.Threading.Thread thread = new System.Threading.Thread(WorkThread);
                thread.IsBackground = true;
                thread.Start();
            }
        }
        //线程处理工作
        private void WorkThread(object param)
        {
            pdfAction.ListView = listView;
            // Items.Count is re-read on every pass, so rows added or removed during a run change
            // how far the loop goes. Rows in ConvertSuccess, ConvertFailed or ConvertIng are
            // skipped, so pressing start again picks up only rows in any other status.
            for (int index = 0; index < listView.Items.Count; index++)
            {
                ListViewItem item = listView.Items[index];
                if (item != null)
                {
                    ItemInfomation itemInfomation = (ItemInfomation)item.Tag;
                    if (itemInfomation.Status != PDF.ListControls.StatusType.ConvertSuccess 
                        && itemInfomation.Status != PDF.ListControls.StatusType.ConvertFailed
                        &&itemInfomation.Status!= PDF.ListControls.StatusType.ConvertIng)
                    {
                        //这个文件没有转换完成
                        string filePath = itemInfomation.FileFullPath;
                        string onlyFileName = Path.GetFileNameWithoutExtension(filePath);
                        string savedFilefolder = fileUserControl.FileAddress;
                        // The output folder is created on demand, so a folder that does not exist
                        // yet is accepted.
                        if (!Directory.Exists(savedFilefolder))
                        {
                            Directory.CreateDirectory(savedFilefolder);
                        }
                        // The path has no extension. For example, folder "D:\out\" and file
                        // "D:\in\report.pdf" give "D:\out\\report", which the next step collapses
                        // to "D:\out\report".
                        string convertedFilePath = savedFilefolder + @"\" + onlyFileName;
                        if (convertedFilePath.Contains(@"\\"))
                        {
                            convertedFilePath = convertedFilePath.Replace(@"\\", @"\");
                        }
                        itemInfomation.FileFullConvertPath = filePath;
                        item.Tag = itemInfomation;
                        pdfAction.action(navActionClass.getFirstLabel(), navActionClass.getSecondLabel(), convertedFilePath,index);
                        // The 500 ms pause comes after each pending file, so a run of n pending
                        // files takes at least n half-seconds beyond the conversion time itself.
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            buttonStart.Enabled = true;
        }
        private void pdfAndFileCallback()
        {
        }

        /// <summary>
        /// Answering No sets e.Cancel so the window stays open; Yes ends the message loop with
        /// ExitThread.
        /// </summary>
        private void MainForm_Closing(object sender, FormClosingEventArgs e)
        {
            DialogResult r = MessageBox.Show("您确定要退出吗？", "退出", MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
            {
                Application.ExitThread();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unlike the FormClosing handler, No simply returns here; Yes calls ExitThread directly
        /// instead of closing the form.
        /// </summary>
        private void closePicture_Click(object sender, EventArgs e)
        {
            DialogResult r= MessageBox.Show("您确定要退出吗？","退出",MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
            {
                Application.ExitThread();
            }
        }

        /// <summary>
        /// Shared by every top-right picture box; the sender cast relies on only PictureBox
        /// controls being wired to it.
        /// </summary>
        private void topPicture_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.BackColor = Color.FromArgb(27, 91, 181);
        }

        private void topPicture_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.BackColor = Color.Transparent;
        }

        private void mainMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point inside the pressed control, negated, so the move handler can
            // add it to the screen cursor position.
            mouseOffset = new Point(-e.X, -e.Y);
        }

        private void mainMove_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a held left button moves the window. Example: pressing at (30, 40) on topPanel
            // and dragging the cursor to screen (500, 300) puts the form at (470, 260), which
            // keeps the grabbed point under the cursor.
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void maxPicture_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
            // Apart from topPanel, the panels are placed by hand rather than docked, so each
            // toggle recomputes them from the new Size. The bottom strip keeps a height of 180,
            // the left column a width of 180, and the main panel takes the rest. A 1000 by 700
            // size gives 820 by 400 with the strip at y 520. bottomPanel's height must be set
            // before mainPanel reads it.
            bottomPanel.Size = new Size(this.Size.Width - leftPanel.Size.Width, 180);
            leftPanel.Size = new Size(180, this.Size.Height - topPanel.Size.Height);
            mainPanel.Size = new Size(this.Size.Width- leftPanel.Size.Width, this.Size.Height - topPanel.Size.Height - bottomPanel.Size.Height);
            bottomPanel.Location = new Point(leftPanel.Width, topPanel.Size.Height + mainPanel.Size.Height);
        }

        private void minPicture_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pdfAndFileleftNav_Click(object sender, EventArgs e)
        {

            // Switching entries updates the preview labels, makes the clicked entry current,
            // re-enables start and clears the list, so files queued for one conversion never carry
            // over to another.
            LeftNavUserControl navUC = (LeftNavUserControl)sender;
            string firstLabel = navActionClass.getFirstLabel(navUC);
            string secondLabel = navActionClass.getSecondLabel(navUC);
            uiImageMain.FirstTxt = firstLabel;
            uiImageMain.SecondTxt = secondLabel;
            navActionClass.CurrentLeftNav = navUC;
            buttonStart.Enabled = true;
            
            //界面上需要得结束业务逻辑该做的动作
            iconButtonAction.removeFileAll();
        }

        private void iconButton_Click(object sender, EventArgs e)
        {
            // One handler serves all three icon buttons, so the clicked one is stored on
            // iconButtonAction before action runs with the current entry's file filter.
            iconButtonAction.IconButton = (IconButtonUserControl)sender;
            iconButtonAction.action(navActionClass.getFileFilter());
        }

        private void listView_OnDeleteButtonClicked(int index)
        {
            // Each row handler forwards the clicked row index with a fixed action key to
            // itemAction.
            iconButtonAction.itemAction("delete", index);
        }

        private void listView_OnOpenDirectoryButtonClicked(int index)
        {
            iconButtonAction.itemAction("opennDirectory", index);
        }

        private void listView_OnOpenFileButtonClicked(int index)
        {
            iconButtonAction.itemAction("open", index);
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            navActionClass.action();
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // These flags turn on double-buffered user painting for the form. The activation check
            // then runs on its own foreground thread, so the ping does not delay the first paint.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            System.Threading.Thread workThread = new System.Threading.Thread(isActivity);
            workThread.Start();
        }

        /// <summary>
        /// Online, the service decides; if it reports no activation, the activation dialog opens
        /// modally and an OK result switches the label to the bold full-version style. Offline, the
        /// result rests only on both stored codes being non-empty, and then only the label text
        /// changes, not its color or font. This runs off the UI thread and updates controls
        /// directly.
        /// </summary>
        public void isActivity()
        {
            if (isNetEnable())
            {
                //连接网络的情况下
                if (ServiceHelper.IsActivity())
                {
                    activityMainNav.Hide();
                    versionLabel.Text = "正 式 版";
                    versionLabel.ForeColor = Color.Goldenrod;
                    versionLabel.Font = new Font("微软雅黑", 10.5f, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                }
                else
                {
                    //没有激活码
                    ActivationForm form = new ActivationForm();
                    if (this != null)
                    {
                        form.ShowDialog(this);
                    }
                    if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        activityMainNav.Hide();
                        versionLabel.Text = "正 式 版";
                        versionLabel.ForeColor = Color.Goldenrod;
                        versionLabel.Font = new Font("微软雅黑", 10.5f, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    }
                }
            }
            else
            {
                //不连接网络的情况下
                string device_code = ServiceHelper.ReadOptions(ServiceHelper.DEVICE_CODE);
                string activity_code = ServiceHelper.ReadOptions(ServiceHelper.ACTIVITY_CODE);
                if (device_code != String.Empty && activity_code != String.Empty)
                {
                    activityMainNav.Hide();
                    versionLabel.Text = "正式版";
                }
            }
        }
        public static bool isNetEnable()
        {
            // Pings the host named by the NetHost app setting. Any non-success status or
            // exception, including a missing setting, counts as offline, so a host that ignores
            // ping reads as offline even when the connection works.
            Ping pingSender = new Ping();
            try
            {
                PingReply reply = pingSender.Send(System.Configuration.ConfigurationManager.AppSettings["NetHost"]);
                if (reply.Status != IPStatus.Success)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void helpMainNav_Click(object sender, EventArgs e)
        {
            // The help, about and buy entries and the bottom icon labels each start a browser
            // process on a fixed page.
            System.Diagnostics.Process.Start("IEXPLORE.EXE", "http://www.converter.example/help/");
        }

        private void aboutMainNav_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IEXPLORE.EXE", "http://www.converter.example/");
        }

        private void marketMainNav_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IEXPLORE.EXE", "http://buy.converter.example/");
        }

        private void activityMainNav_Click(object sender, EventArgs e)
        {
            // Opens the activation dialog with no owner and ignores its result, so neither the
            // label nor this entry changes here.
            new ActivationForm().ShowDialog();

        }

        private void buyIconLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IEXPLORE.EXE", "http://buy.converter.example/");
        }

        private void helpIconLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IEXPLORE.EXE", "http://www.converter.example/help/");
        }

        private void qqIconLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IEXPLORE.EXE", "http://wpa.qq.com/msgrd?v=3&uin=10000000&site=qq&menu=yes");
        }

        private void activityMainNav_Load(object sender, EventArgs e)
        {
            // Hides the activation entry as soon as it loads when the install is already
            // activated, before the background check finishes.
            if (ServiceHelper.IsActivity()) {
                activityMainNav.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal; the base form then disposes the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the top panel is 120 high and docked to the top, and the left column is
        /// 180 wide at y 120. The main panel is 820 by 400 at (180, 120), and the bottom strip is
        /// 820 by 180 at (180, 520), the sizes maxPicture_Click rebuilds. The header entries
        /// fileleftNav and pdfleftNav get no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.leftPanel = new System.Windows.Forms.Panel();
            this.imgToPDFleftNav = new LeftNavUserControl();
            this.pptToPDFleftNav = new LeftNavUserControl();
            this.excelToPDFleftNav = new LeftNavUserControl();
            this.wordToPDFleftNav = new LeftNavUserControl();
            this.fileleftNav = new LeftNavUserControl();
            this.pdfToIMGleftNav = new LeftNavUserControl();
            this.pdfToTXTleftNav = new LeftNavUserControl();
            this.pdfToHTMLleftNav = new LeftNavUserControl();
            this.pdfToPPTleftNav = new LeftNavUserControl();
            this.pdfToExcelleftNav = new LeftNavUserControl();
            this.pdfToWordleftNav = new LeftNavUserControl();
            this.pdfleftNav = new LeftNavUserControl();
            this.topPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.filePicture = new System.Windows.Forms.PictureBox();
            this.minPicture = new System.Windows.Forms.PictureBox();
            this.maxPicture = new System.Windows.Forms.PictureBox();
            this.closePicture = new System.Windows.Forms.PictureBox();
            this.marketMainNav = new MainNavUserControl();
            this.aboutMainNav = new MainNavUserControl();
            this.helpMainNav = new MainNavUserControl();
            this.nameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.mainIconPicture = new System.Windows.Forms.PictureBox();
            this.activityMainNav = new MainNavUserControl();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.listView = new PDF.ListControls.ListViewPlus();
            this.uiImageMain = new UIMainUserControl();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cleanIconButton = new IconButtonUserControl();
            this.addDirIconButton = new IconButtonUserControl();
            this.addFileIconButton = new IconButtonUserControl();
            this.buttonStart = new ButtonStartUserControl();
            this.fileUserControl = new FileUserControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buyIconLabel = new IconLabelUserControl();
            this.helpIconLabel = new IconLabelUserControl();
            this.phoneIconLabel = new IconLabelUserControl();
            this.qqIconLabel = new IconLabelUserControl();
            this.leftPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainIconPicture)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftPanel
            // 
            this.leftPanel.BackgroundImage = global::PDF.MForm.Properties.Resources.main_nav;
            this.leftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.leftPanel.Controls.Add(this.imgToPDFleftNav);
            this.leftPanel.Controls.Add(this.pptToPDFleftNav);
            this.leftPanel.Controls.Add(this.excelToPDFleftNav);
            this.leftPanel.Controls.Add(this.wordToPDFleftNav);
            this.leftPanel.Controls.Add(this.fileleftNav);
            this.leftPanel.Controls.Add(this.pdfToIMGleftNav);
            this.leftPanel.Controls.Add(this.pdfToTXTleftNav);
            this.leftPanel.Controls.Add(this.pdfToHTMLleftNav);
            this.leftPanel.Controls.Add(this.pdfToPPTleftNav);
            this.leftPanel.Controls.Add(this.pdfToExcelleftNav);
            this.leftPanel.Controls.Add(this.pdfToWordleftNav);
            this.leftPanel.Controls.Add(this.pdfleftNav);
            this.leftPanel.Location = new System.Drawing.Point(0, 120);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(180, 580);
            this.leftPanel.TabIndex = 3;
            // 
            // imgToPDFleftNav
            // 
            this.imgToPDFleftNav.BackColor = System.Drawing.Color.Transparent;
            this.imgToPDFleftNav.Check = false;
            this.imgToPDFleftNav.FalseCheck = false;
            this.imgToPDFleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("imgToPDFleftNav.Icon")));
            this.imgToPDFleftNav.Location = new System.Drawing.Point(0, 504);
            this.imgToPDFleftNav.LockeCheck = false;
            this.imgToPDFleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.imgToPDFleftNav.Name = "imgToPDFleftNav";
            this.imgToPDFleftNav.Size = new System.Drawing.Size(180, 45);
            this.imgToPDFleftNav.TabIndex = 9;
            this.imgToPDFleftNav.Title = "IMG转PDF";
            this.imgToPDFleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.imgToPDFleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imgToPDFleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // pptToPDFleftNav
            // 
            this.pptToPDFleftNav.BackColor = System.Drawing.Color.Transparent;
            this.pptToPDFleftNav.Check = false;
            this.pptToPDFleftNav.FalseCheck = false;
            this.pptToPDFleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("pptToPDFleftNav.Icon")));
            this.pptToPDFleftNav.Location = new System.Drawing.Point(0, 459);
            this.pptToPDFleftNav.LockeCheck = false;
            this.pptToPDFleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pptToPDFleftNav.Name = "pptToPDFleftNav";
            this.pptToPDFleftNav.Size = new System.Drawing.Size(180, 45);
            this.pptToPDFleftNav.TabIndex = 10;
            this.pptToPDFleftNav.Title = "PPT转PDF";
            this.pptToPDFleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.pptToPDFleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pptToPDFleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // excelToPDFleftNav
            // 
            this.excelToPDFleftNav.BackColor = System.Drawing.Color.Transparent;
            this.excelToPDFleftNav.Check = false;
            this.excelToPDFleftNav.FalseCheck = false;
            this.excelToPDFleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("excelToPDFleftNav.Icon")));
            this.excelToPDFleftNav.Location = new System.Drawing.Point(0, 414);
            this.excelToPDFleftNav.LockeCheck = false;
            this.excelToPDFleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.excelToPDFleftNav.Name = "excelToPDFleftNav";
            this.excelToPDFleftNav.Size = new System.Drawing.Size(180, 45);
            this.excelToPDFleftNav.TabIndex = 8;
            this.excelToPDFleftNav.Title = "Excel转PDF";
            this.excelToPDFleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.excelToPDFleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.excelToPDFleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // wordToPDFleftNav
            // 
            this.wordToPDFleftNav.BackColor = System.Drawing.Color.Transparent;
            this.wordToPDFleftNav.Check = false;
            this.wordToPDFleftNav.FalseCheck = false;
            this.wordToPDFleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("wordToPDFleftNav.Icon")));
            this.wordToPDFleftNav.Location = new System.Drawing.Point(0, 369);
            this.wordToPDFleftNav.LockeCheck = false;
            this.wordToPDFleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.wordToPDFleftNav.Name = "wordToPDFleftNav";
            this.wordToPDFleftNav.Size = new System.Drawing.Size(180, 45);
            this.wordToPDFleftNav.TabIndex = 7;
            this.wordToPDFleftNav.Title = "Word转PDF";
            this.wordToPDFleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.wordToPDFleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wordToPDFleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // fileleftNav
            // 
            this.fileleftNav.BackColor = System.Drawing.Color.Transparent;
            this.fileleftNav.Check = false;
            this.fileleftNav.FalseCheck = true;
            this.fileleftNav.Icon = global::PDF.MForm.Properties.Resources.icon_left_file;
            this.fileleftNav.Location = new System.Drawing.Point(0, 324);
            this.fileleftNav.LockeCheck = false;
            this.fileleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.fileleftNav.Name = "fileleftNav";
            this.fileleftNav.Size = new System.Drawing.Size(180, 45);
            this.fileleftNav.TabIndex = 6;
            this.fileleftNav.Title = "文件转PDF";
            this.fileleftNav.TitleColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.fileleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // pdfToIMGleftNav
            // 
            this.pdfToIMGleftNav.BackColor = System.Drawing.Color.Transparent;
            this.pdfToIMGleftNav.Check = false;
            this.pdfToIMGleftNav.FalseCheck = false;
            this.pdfToIMGleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("pdfToIMGleftNav.Icon")));
            this.pdfToIMGleftNav.Location = new System.Drawing.Point(0, 279);
            this.pdfToIMGleftNav.LockeCheck = false;
            this.pdfToIMGleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pdfToIMGleftNav.Name = "pdfToIMGleftNav";
            this.pdfToIMGleftNav.Size = new System.Drawing.Size(180, 45);
            this.pdfToIMGleftNav.TabIndex = 5;
            this.pdfToIMGleftNav.Title = "PDF转IMG";
            this.pdfToIMGleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.pdfToIMGleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfToIMGleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // pdfToTXTleftNav
            // 
            this.pdfToTXTleftNav.BackColor = System.Drawing.Color.Transparent;
            this.pdfToTXTleftNav.Check = false;
            this.pdfToTXTleftNav.FalseCheck = false;
            this.pdfToTXTleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("pdfToTXTleftNav.Icon")));
            this.pdfToTXTleftNav.Location = new System.Drawing.Point(0, 234);
            this.pdfToTXTleftNav.LockeCheck = false;
            this.pdfToTXTleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pdfToTXTleftNav.Name = "pdfToTXTleftNav";
            this.pdfToTXTleftNav.Size = new System.Drawing.Size(180, 45);
            this.pdfToTXTleftNav.TabIndex = 4;
            this.pdfToTXTleftNav.Title = "PDF转TXT";
            this.pdfToTXTleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.pdfToTXTleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfToTXTleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // pdfToHTMLleftNav
            // 
            this.pdfToHTMLleftNav.BackColor = System.Drawing.Color.Transparent;
            this.pdfToHTMLleftNav.Check = false;
            this.pdfToHTMLleftNav.FalseCheck = false;
            this.pdfToHTMLleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("pdfToHTMLleftNav.Icon")));
            this.pdfToHTMLleftNav.Location = new System.Drawing.Point(0, 189);
            this.pdfToHTMLleftNav.LockeCheck = false;
            this.pdfToHTMLleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pdfToHTMLleftNav.Name = "pdfToHTMLleftNav";
            this.pdfToHTMLleftNav.Size = new System.Drawing.Size(180, 45);
            this.pdfToHTMLleftNav.TabIndex = 4;
            this.pdfToHTMLleftNav.Title = "PDF转HTML";
            this.pdfToHTMLleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.pdfToHTMLleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfToHTMLleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // pdfToPPTleftNav
            // 
            this.pdfToPPTleftNav.BackColor = System.Drawing.Color.Transparent;
            this.pdfToPPTleftNav.Check = false;
            this.pdfToPPTleftNav.FalseCheck = false;
            this.pdfToPPTleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("pdfToPPTleftNav.Icon")));
            this.pdfToPPTleftNav.Location = new System.Drawing.Point(0, 144);
            this.pdfToPPTleftNav.LockeCheck = false;
            this.pdfToPPTleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pdfToPPTleftNav.Name = "pdfToPPTleftNav";
            this.pdfToPPTleftNav.Size = new System.Drawing.Size(180, 45);
            this.pdfToPPTleftNav.TabIndex = 3;
            this.pdfToPPTleftNav.Title = "PDF转PPT";
            this.pdfToPPTleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.pdfToPPTleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfToPPTleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // pdfToExcelleftNav
            // 
            this.pdfToExcelleftNav.BackColor = System.Drawing.Color.Transparent;
            this.pdfToExcelleftNav.Check = false;
            this.pdfToExcelleftNav.FalseCheck = false;
            this.pdfToExcelleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("pdfToExcelleftNav.Icon")));
            this.pdfToExcelleftNav.Location = new System.Drawing.Point(0, 99);
            this.pdfToExcelleftNav.LockeCheck = false;
            this.pdfToExcelleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pdfToExcelleftNav.Name = "pdfToExcelleftNav";
            this.pdfToExcelleftNav.Size = new System.Drawing.Size(180, 45);
            this.pdfToExcelleftNav.TabIndex = 2;
            this.pdfToExcelleftNav.Title = "PDF转Excel";
            this.pdfToExcelleftNav.TitleColor = System.Drawing.Color.DimGray;
            this.pdfToExcelleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfToExcelleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // pdfToWordleftNav
            // 
            this.pdfToWordleftNav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pdfToWordleftNav.Check = true;
            this.pdfToWordleftNav.FalseCheck = false;
            this.pdfToWordleftNav.Icon = ((System.Drawing.Image)(resources.GetObject("pdfToWordleftNav.Icon")));
            this.pdfToWordleftNav.Location = new System.Drawing.Point(0, 54);
            this.pdfToWordleftNav.LockeCheck = true;
            this.pdfToWordleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pdfToWordleftNav.Name = "pdfToWordleftNav";
            this.pdfToWordleftNav.Size = new System.Drawing.Size(180, 45);
            this.pdfToWordleftNav.TabIndex = 1;
            this.pdfToWordleftNav.Title = "PDF转Word";
            this.pdfToWordleftNav.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(124)))), ((int)(((byte)(212)))));
            this.pdfToWordleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfToWordleftNav.Click += new System.EventHandler(this.pdfAndFileleftNav_Click);
            // 
            // pdfleftNav
            // 
            this.pdfleftNav.BackColor = System.Drawing.Color.Transparent;
            this.pdfleftNav.Check = false;
            this.pdfleftNav.FalseCheck = true;
            this.pdfleftNav.Icon = global::PDF.MForm.Properties.Resources.icon_left_pdf;
            this.pdfleftNav.Location = new System.Drawing.Point(0, 9);
            this.pdfleftNav.LockeCheck = false;
            this.pdfleftNav.Margin = new System.Windows.Forms.Padding(0);
            this.pdfleftNav.Name = "pdfleftNav";
            this.pdfleftNav.Size = new System.Drawing.Size(180, 45);
            this.pdfleftNav.TabIndex = 0;
            this.pdfleftNav.Title = "PDF转文件";
            this.pdfleftNav.TitleColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pdfleftNav.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // topPanel
            // 
            this.topPanel.BackgroundImage = global::PDF.MForm.Properties.Resources.main_bg;
            this.topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.topPanel.Controls.Add(this.panel1);
            this.topPanel.Controls.Add(this.marketMainNav);
            this.topPanel.Controls.Add(this.aboutMainNav);
            this.topPanel.Controls.Add(this.helpMainNav);
            this.topPanel.Controls.Add(this.nameLabel);
            this.topPanel.Controls.Add(this.versionLabel);
            this.topPanel.Controls.Add(this.mainIconPicture);
            this.topPanel.Controls.Add(this.activityMainNav);
            this.topPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1000, 120);
            this.topPanel.TabIndex = 2;
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainMove_MouseDown);
            this.topPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainMove_MouseMove);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.filePicture);
            this.panel1.Controls.Add(this.minPicture);
            this.panel1.Controls.Add(this.maxPicture);
            this.panel1.Controls.Add(this.closePicture);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(900, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 120);
            this.panel1.TabIndex = 7;
            // 
            // filePicture
            // 
            this.filePicture.Image = global::PDF.MForm.Properties.Resources.main_file;
            this.filePicture.Location = new System.Drawing.Point(0, 0);
            this.filePicture.Margin = new System.Windows.Forms.Padding(0);
            this.filePicture.Name = "filePicture";
            this.filePicture.Size = new System.Drawing.Size(25, 25);
            this.filePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.filePicture.TabIndex = 3;
            this.filePicture.TabStop = false;
            this.filePicture.Visible = false;
            this.filePicture.MouseEnter += new System.EventHandler(this.topPicture_MouseEnter);
            this.filePicture.MouseLeave += new System.EventHandler(this.topPicture_MouseLeave);
            // 
            // minPicture
            // 
            this.minPicture.Image = global::PDF.MForm.Properties.Resources.main_min;
            this.minPicture.Location = new System.Drawing.Point(25, 0);
            this.minPicture.Margin = new System.Windows.Forms.Padding(0);
            this.minPicture.Name = "minPicture";
            this.minPicture.Size = new System.Drawing.Size(25, 25);
            this.minPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.minPicture.TabIndex = 2;
            this.minPicture.TabStop = false;
            this.minPicture.Click += new System.EventHandler(this.minPicture_Click);
            this.minPicture.MouseEnter += new System.EventHandler(this.topPicture_MouseEnter);
            this.minPicture.MouseLeave += new System.EventHandler(this.topPicture_MouseLeave);
            // 
            // maxPicture
            // 
            this.maxPicture.Image = global::PDF.MForm.Properties.Resources.main_max;
            this.maxPicture.Location = new System.Drawing.Point(50, 0);
            this.maxPicture.Margin = new System.Windows.Forms.Padding(0);
            this.maxPicture.Name = "maxPicture";
            this.maxPicture.Size = new System.Drawing.Size(25, 25);
            this.maxPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.maxPicture.TabIndex = 1;
            this.maxPicture.TabStop = false;
            this.maxPicture.Click += new System.EventHandler(this.maxPicture_Click);
            this.maxPicture.MouseEnter += new System.EventHandler(this.topPicture_MouseEnter);
            this.maxPicture.MouseLeave += new System.EventHandler(this.topPicture_MouseLeave);
            // 
            // closePicture
            // 
            this.closePicture.Image = global::PDF.MForm.Properties.Resources.main_close;
            this.closePicture.Location = new System.Drawing.Point(75, 0);
            this.closePicture.Margin = new System.Windows.Forms.Padding(0);
            this.closePicture.Name = "closePicture";
            this.closePicture.Size = new System.Drawing.Size(25, 25);
            this.closePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.closePicture.TabIndex = 0;
            this.closePicture.TabStop = false;
            this.closePicture.Click += new System.EventHandler(this.closePicture_Click);
            this.closePicture.MouseEnter += new System.EventHandler(this.topPicture_MouseEnter);
            this.closePicture.MouseLeave += new System.EventHandler(this.topPicture_MouseLeave);
            // 
            // marketMainNav
            // 
            this.marketMainNav.BackColor = System.Drawing.Color.Transparent;
            this.marketMainNav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.marketMainNav.Cursor = System.Windows.Forms.Cursors.Hand;
            this.marketMainNav.Font = new System.Drawing.Font("微软雅黑", 6F);
            this.marketMainNav.ForeColor = System.Drawing.SystemColors.ControlText;
            this.marketMainNav.Icon = global::PDF.MForm.Properties.Resources.main_nav_market;
            this.marketMainNav.IconBackground = System.Drawing.Color.Transparent;
            this.marketMainNav.Location = new System.Drawing.Point(550, 0);
            this.marketMainNav.Margin = new System.Windows.Forms.Padding(0);
            this.marketMainNav.Name = "marketMainNav";
            this.marketMainNav.Size = new System.Drawing.Size(140, 120);
            this.marketMainNav.TabIndex = 5;
            this.marketMainNav.Title = "购买";
            this.marketMainNav.Click += new System.EventHandler(this.marketMainNav_Click);
            // 
            // aboutMainNav
            // 
            this.aboutMainNav.BackColor = System.Drawing.Color.Transparent;
            this.aboutMainNav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aboutMainNav.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aboutMainNav.Font = new System.Drawing.Font("微软雅黑", 6F);
            this.aboutMainNav.ForeColor = System.Drawing.SystemColors.ControlText;
            this.aboutMainNav.Icon = ((System.Drawing.Image)(resources.GetObject("aboutMainNav.Icon")));
            this.aboutMainNav.IconBackground = System.Drawing.Color.Transparent;
            this.aboutMainNav.Location = new System.Drawing.Point(265, 0);
            this.aboutMainNav.Margin = new System.Windows.Forms.Padding(0);
            this.aboutMainNav.Name = "aboutMainNav";
            this.aboutMainNav.Size = new System.Drawing.Size(140, 120);
            this.aboutMainNav.TabIndex = 4;
            this.aboutMainNav.Title = "关于";
            this.aboutMainNav.Click += new System.EventHandler(this.aboutMainNav_Click);
            // 
            // helpMainNav
            // 
            this.helpMainNav.BackColor = System.Drawing.Color.Transparent;
            this.helpMainNav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.helpMainNav.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpMainNav.Font = new System.Drawing.Font("微软雅黑", 6F);
            this.helpMainNav.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpMainNav.Icon = global::PDF.MForm.Properties.Resources.main_nav_help;
            this.helpMainNav.IconBackground = System.Drawing.Color.Transparent;
            this.helpMainNav.Location = new System.Drawing.Point(407, 0);
            this.helpMainNav.Margin = new System.Windows.Forms.Padding(0);
            this.helpMainNav.Name = "helpMainNav";
            this.helpMainNav.Size = new System.Drawing.Size(140, 120);
            this.helpMainNav.TabIndex = 3;
            this.helpMainNav.Title = "帮助";
            this.helpMainNav.Click += new System.EventHandler(this.helpMainNav_Click);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nameLabel.ForeColor = System.Drawing.Color.White;
            this.nameLabel.Location = new System.Drawing.Point(105, 55);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(145, 26);
            this.nameLabel.TabIndex = 2;
            this.nameLabel.Text = "引力PDF转换器";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.BackColor = System.Drawing.Color.Transparent;
            this.versionLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.versionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.versionLabel.Location = new System.Drawing.Point(110, 35);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(68, 17);
            this.versionLabel.TabIndex = 1;
            this.versionLabel.Text = "免费试用版";
            // 
            // mainIconPicture
            // 
            this.mainIconPicture.BackColor = System.Drawing.Color.Transparent;
            this.mainIconPicture.Image = global::PDF.MForm.Properties.Resources.main_icon;
            this.mainIconPicture.Location = new System.Drawing.Point(0, 10);
            this.mainIconPicture.Name = "mainIconPicture";
            this.mainIconPicture.Size = new System.Drawing.Size(100, 100);
            this.mainIconPicture.TabIndex = 0;
            this.mainIconPicture.TabStop = false;
            this.mainIconPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainMove_MouseDown);
            this.mainIconPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainMove_MouseMove);
            // 
            // activityMainNav
            // 
            this.activityMainNav.BackColor = System.Drawing.Color.Transparent;
            this.activityMainNav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.activityMainNav.Cursor = System.Windows.Forms.Cursors.Hand;
            this.activityMainNav.Font = new System.Drawing.Font("微软雅黑", 6F);
            this.activityMainNav.ForeColor = System.Drawing.SystemColors.ControlText;
            this.activityMainNav.Icon = global::PDF.MForm.Properties.Resources.main_nav_activity;
            this.activityMainNav.IconBackground = System.Drawing.Color.Transparent;
            this.activityMainNav.Location = new System.Drawing.Point(690, 0);
            this.activityMainNav.Margin = new System.Windows.Forms.Padding(0);
            this.activityMainNav.Name = "activityMainNav";
            this.activityMainNav.Size = new System.Drawing.Size(140, 120);
            this.activityMainNav.TabIndex = 6;
            this.activityMainNav.Title = "激活";
            this.activityMainNav.Load += new System.EventHandler(this.activityMainNav_Load);
            this.activityMainNav.Click += new System.EventHandler(this.activityMainNav_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mainPanel.Controls.Add(this.listView);
            this.mainPanel.Controls.Add(this.uiImageMain);
            this.mainPanel.Location = new System.Drawing.Point(180, 120);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(8);
            this.mainPanel.Size = new System.Drawing.Size(820, 400);
            this.mainPanel.TabIndex = 4;
            // 
            // listView
            // 
            this.listView.ConversionPageDefaultText = null;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FileNameText = "文件名";
            this.listView.FileNameWidth = 300;
            this.listView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.IndexText = "ID";
            this.listView.IndexWidth = 25;
            this.listView.ItemFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView.Location = new System.Drawing.Point(8, 8);
            this.listView.Name = "listView";
            this.listView.OpenButtonText = "Open";
            this.listView.OperateText = "操作";
            this.listView.OperateWidth = 120;
            this.listView.OwnerDraw = true;
            this.listView.SelectPageText = "页码";
            this.listView.SelectPageWidth = 130;
            this.listView.Size = new System.Drawing.Size(804, 384);
            this.listView.SizeText = "大小";
            this.listView.SizeWidth = 80;
            this.listView.StatusText = "状态";
            this.listView.StatusWidth = 140;
            this.listView.TabIndex = 1;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.OnOpenFileButtonClicked += new PDF.ListControls.ListViewPlus.OpenFileDelegate(this.listView_OnOpenFileButtonClicked);
            this.listView.OnOpenDirectoryButtonClicked += new PDF.ListControls.ListViewPlus.OpenDirectoryDelegate(this.listView_OnOpenDirectoryButtonClicked);
            this.listView.OnDeleteButtonClicked += new PDF.ListControls.ListViewPlus.DeleteButtonDelegate(this.listView_OnDeleteButtonClicked);
            // 
            // uiImageMain
            // 
            this.uiImageMain.BackColor = System.Drawing.Color.Transparent;
            this.uiImageMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uiImageMain.BackgroundImage")));
            this.uiImageMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.uiImageMain.FirstTxt = "PDF";
            this.uiImageMain.Location = new System.Drawing.Point(130, 80);
            this.uiImageMain.Margin = new System.Windows.Forms.Padding(0);
            this.uiImageMain.Name = "uiImageMain";
            this.uiImageMain.SecondTxt = "Word";
            this.uiImageMain.Size = new System.Drawing.Size(400, 300);
            this.uiImageMain.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.tableLayoutPanel1);
            this.bottomPanel.Location = new System.Drawing.Point(180, 520);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(820, 180);
            this.bottomPanel.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 520F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonStart, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.fileUserControl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(820, 180);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cleanIconButton);
            this.panel2.Controls.Add(this.addDirIconButton);
            this.panel2.Controls.Add(this.addFileIconButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(50, 10);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(520, 45);
            this.panel2.TabIndex = 0;
            // 
            // cleanIconButton
            // 
            this.cleanIconButton.BackColor = System.Drawing.Color.Transparent;
            this.cleanIconButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cleanIconButton.BackgroundImage")));
            this.cleanIconButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cleanIconButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cleanIconButton.ForeColor = System.Drawing.Color.White;
            this.cleanIconButton.Icon = global::PDF.MForm.Properties.Resources.icon_del;
            this.cleanIconButton.Location = new System.Drawing.Point(370, 3);
            this.cleanIconButton.Margin = new System.Windows.Forms.Padding(0);
            this.cleanIconButton.Name = "cleanIconButton";
            this.cleanIconButton.Size = new System.Drawing.Size(140, 40);
            this.cleanIconButton.TabIndex = 2;
            this.cleanIconButton.Title = "清空列表";
            this.cleanIconButton.Click += new System.EventHandler(this.iconButton_Click);
            // 
            // addDirIconButton
            // 
            this.addDirIconButton.BackColor = System.Drawing.Color.Transparent;
            this.addDirIconButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addDirIconButton.BackgroundImage")));
            this.addDirIconButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addDirIconButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.addDirIconButton.ForeColor = System.Drawing.Color.White;
            this.addDirIconButton.Icon = global::PDF.MForm.Properties.Resources.icon_add_dir;
            this.addDirIconButton.Location = new System.Drawing.Point(200, 3);
            this.addDirIconButton.Margin = new System.Windows.Forms.Padding(0);
            this.addDirIconButton.Name = "addDirIconButton";
            this.addDirIconButton.Size = new System.Drawing.Size(140, 40);
            this.addDirIconButton.TabIndex = 1;
            this.addDirIconButton.Title = "添加文件夹";
            this.addDirIconButton.Click += new System.EventHandler(this.iconButton_Click);
            // 
            // addFileIconButton
            // 
            this.addFileIconButton.BackColor = System.Drawing.Color.Transparent;
            this.addFileIconButton.BackgroundImage = global::PDF.MForm.Properties.Resources.button_bg;
            this.addFileIconButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addFileIconButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.addFileIconButton.ForeColor = System.Drawing.Color.White;
            this.addFileIconButton.Icon = global::PDF.MForm.Properties.Resources.icon_add_file;
            this.addFileIconButton.Location = new System.Drawing.Point(23, 3);
            this.addFileIconButton.Margin = new System.Windows.Forms.Padding(0);
            this.addFileIconButton.Name = "addFileIconButton";
            this.addFileIconButton.Size = new System.Drawing.Size(140, 40);
            this.addFileIconButton.TabIndex = 0;
            this.addFileIconButton.Title = "添加文件";
            this.addFileIconButton.Click += new System.EventHandler(this.iconButton_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.BackColor = System.Drawing.Color.Transparent;
            this.buttonStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonStart.BackgroundImage")));
            this.buttonStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonStart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonStart.Location = new System.Drawing.Point(580, 10);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.buttonStart.Name = "buttonStart";
            this.tableLayoutPanel1.SetRowSpan(this.buttonStart, 2);
            this.buttonStart.Size = new System.Drawing.Size(101, 90);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // fileUserControl
            // 
            this.fileUserControl.FileAddress = "c:\\Meldavo";
            this.fileUserControl.Location = new System.Drawing.Point(53, 58);
            this.fileUserControl.Name = "fileUserControl";
            this.fileUserControl.Size = new System.Drawing.Size(514, 39);
            this.fileUserControl.TabIndex = 2;
            // 
            // panel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.buyIconLabel);
            this.panel3.Controls.Add(this.helpIconLabel);
            this.panel3.Controls.Add(this.phoneIconLabel);
            this.panel3.Controls.Add(this.qqIconLabel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(50, 100);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(770, 100);
            this.panel3.TabIndex = 3;
            // 
            // buyIconLabel
            // 
            this.buyIconLabel.BackColor = System.Drawing.Color.Transparent;
            this.buyIconLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buyIconLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buyIconLabel.Icon = global::PDF.MForm.Properties.Resources.icon_market;
            this.buyIconLabel.Location = new System.Drawing.Point(471, 10);
            this.buyIconLabel.Margin = new System.Windows.Forms.Padding(0);
            this.buyIconLabel.Name = "buyIconLabel";
            this.buyIconLabel.Size = new System.Drawing.Size(150, 50);
            this.buyIconLabel.TabIndex = 3;
            this.buyIconLabel.Title = "购买软件";
            this.buyIconLabel.Click += new System.EventHandler(this.buyIconLabel_Click);
            // 
            // helpIconLabel
            // 
            this.helpIconLabel.BackColor = System.Drawing.Color.Transparent;
            this.helpIconLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.helpIconLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.helpIconLabel.Icon = global::PDF.MForm.Properties.Resources.icon_key;
            this.helpIconLabel.Location = new System.Drawing.Point(330, 10);
            this.helpIconLabel.Margin = new System.Windows.Forms.Padding(0);
            this.helpIconLabel.Name = "helpIconLabel";
            this.helpIconLabel.Size = new System.Drawing.Size(150, 50);
            this.helpIconLabel.TabIndex = 2;
            this.helpIconLabel.Title = "在线教程";
            this.helpIconLabel.Click += new System.EventHandler(this.helpIconLabel_Click);
            // 
            // phoneIconLabel
            // 
            this.phoneIconLabel.BackColor = System.Drawing.Color.Transparent;
            this.phoneIconLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.phoneIconLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.phoneIconLabel.Icon = global::PDF.MForm.Properties.Resources.icon_phone;
            this.phoneIconLabel.Location = new System.Drawing.Point(150, 10);
            this.phoneIconLabel.Margin = new System.Windows.Forms.Padding(0);
            this.phoneIconLabel.Name = "phoneIconLabel";
            this.phoneIconLabel.Size = new System.Drawing.Size(180, 50);
            this.phoneIconLabel.TabIndex = 1;
            this.phoneIconLabel.Title = "400-000-0000";
            // 
            // qqIconLabel
            // 
            this.qqIconLabel.BackColor = System.Drawing.Color.Transparent;
            this.qqIconLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqIconLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.qqIconLabel.Icon = ((System.Drawing.Image)(resources.GetObject("qqIconLabel.Icon")));
            this.qqIconLabel.Location = new System.Drawing.Point(0, 10);
            this.qqIconLabel.Margin = new System.Windows.Forms.Padding(0);
            this.qqIconLabel.Name = "qqIconLabel";
            this.qqIconLabel.Size = new System.Drawing.Size(168, 50);
            this.qqIconLabel.TabIndex = 0;
            this.qqIconLabel.Title = "在线客服";
            this.qqIconLabel.Click += new System.EventHandler(this.qqIconLabel_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.ControlBox = false;
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.leftPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainIconPicture)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
