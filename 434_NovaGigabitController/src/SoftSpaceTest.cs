/*
 * Shows a small test window that drives a NewSoftSpaceBasicAccessor from five buttons. The
 * constructor takes the server proxy, picks the first port in its equipment table, and builds one
 * accessor for that port with the ServerSDevice type. Every handler then works through that
 * accessor. Reading and writing use Begin calls whose callbacks report success or failure in a
 * message box. Adding, updating and getting file entries are direct calls with a fixed file type,
 * version and data.
 */
using  SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.CommonInfoAccessor;


namespace Nova.GigabitController
{
    public class SoftSpaceTest : Form
    {
        #region Private Filed Definition

        private ILCTServerBaseProxy _serverProxy = null;
        private string _selectedPortName = null;

        private NewSoftSpaceBasicAccessor _newSoftSpaceAccessor = null;
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_ReadSoftSpace;
        private System.Windows.Forms.Button btn_WriteSoftSpace;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_update;
        private System.Windows.Forms.Button btn_get;

        #endregion

        public SoftSpaceTest(ILCTServerBaseProxy proxy)
        {
            InitializeComponent();
            _serverProxy = proxy;
            // 端口初始化
            string[] array = new string[_serverProxy.EquipmentTable.Count];
            _serverProxy.EquipmentTable.Keys.CopyTo(array, 0);
            // With an empty EquipmentTable the array has length zero, so this index throws
            // IndexOutOfRangeException and the form is never built. Which port comes first follows
            // the table's own key order.
            _selectedPortName = array[0];
            // The enum value is cast to byte because DeviceBaseInfo takes the type as a byte.
            DeviceBaseInfo tempDeviceInfo = new DeviceBaseInfo(_selectedPortName, (byte)DeviceTypes.ServerSDevice);
            _newSoftSpaceAccessor = new NewSoftSpaceBasicAccessor(proxy,tempDeviceInfo);
        }

        public ILCTServerBaseProxy ServerProxy
        {
            set
            {
                _serverProxy = value;
            }
        }

        public string SelectedPortName
        {
            set
            {
                _selectedPortName = value;
            }
        }

        private void btn_ReadSoftSpace_Click(object sender, EventArgs e)
        {
            // Returns at once; the outcome arrives later through ReadCallBack.
            _newSoftSpaceAccessor.BeginReadSoftSpaceData(new LoadCommonInfoCompeleteCallBack(ReadCallBack));
        }

        private void btn_WriteSoftSpace_Click(object sender, EventArgs e)
        {
            _newSoftSpaceAccessor.BeginWriteSoftSpaceData(new SaveCommonInfoCompeleteCallBack(WriteCallBack));
        }

        private void ReadCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // Only Succeed counts as success; any other result is shown as a read failure.
            if (args.Result == CommonInfoCompeleteResult.Succeed)
            {
                MessageBox.Show("读取成功");
            }
            else
            { 
                MessageBox.Show("读取失败");
            }
        }

        private void WriteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            if (args.Result == CommonInfoCompeleteResult.Succeed)
            {
                MessageBox.Show("写入成功");
            }
            else
            {
                MessageBox.Show("写入失败");
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // A fixed entry of type 文件1 and version 1001 with no Data assigned; the returned bool
            // decides which message is shown.
            FileObject tempfile = new FileObject();
            tempfile.FileType = "文件1";
            tempfile.Version = "1001";
            if (_newSoftSpaceAccessor.AddNewFileInfo(tempfile))
            { 
                MessageBox.Show("添加成功");
            }
            else
            {
                MessageBox.Show("添加失败"); 
            }
        }

        private void btn_update_Click(object sender, EventArgs e)
        {
            FileObject tempfile = new FileObject();
            tempfile.FileType = "文件2";
            tempfile.Version = "1001";
            // Each byte holds i*2 truncated to a byte, so values run 0, 2, …, 254 and wrap to 0 at
            // i = 128; that 128-byte run repeats 16 times.
            byte[] data = new byte[2048];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)(i * 2);
            }
            tempfile.Data = data;
            // Targets the entry that btn_add_Click creates (type 文件1, version 1001) and passes
            // tempfile, which carries type 文件2 and the generated data.
            if (_newSoftSpaceAccessor.UpdateFileInfo("文件1", "1001", tempfile))
            {
                MessageBox.Show("更新成功");
            }
            else
            {
                MessageBox.Show("更新失败");
            }
        }

        private void btn_get_Click(object sender, EventArgs e)
        {
            // Calls run in order: the count, then the entry at index 0, then the entry of type 文件1
            // and version 1001. Both lookups write to the same variable, so only the last result
            // remains in it.
            _newSoftSpaceAccessor.GetFileCount();

            FileObject file;
            _newSoftSpaceAccessor.GetFileInfo(0, out file);
            _newSoftSpaceAccessor.GetSpecFileInfo("文件1", "1001", out file);
        }

       
        #region 自动生成
        /// <summary> 
        /// 清理所有正在使用的资源。 
        /// </summary> 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param> 
        protected override void Dispose(bool disposing)
        {
            // Only disposes components when disposing is true and the container exists;
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要 
        /// 使用代码编辑器修改此方法的内容。
        /// </summary> 
        private void InitializeComponent()
        {
            this.btn_ReadSoftSpace = new System.Windows.Forms.Button();
            this.btn_WriteSoftSpace = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_update = new System.Windows.Forms.Button();
            this.btn_get = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_ReadSoftSpace
            // 
            this.btn_ReadSoftSpace.Location = new System.Drawing.Point(197, 42);
            this.btn_ReadSoftSpace.Name = "btn_ReadSoftSpace";
            this.btn_ReadSoftSpace.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadSoftSpace.TabIndex = 0;
            this.btn_ReadSoftSpace.Text = "读软件空间";
            this.btn_ReadSoftSpace.UseVisualStyleBackColor = true;
            this.btn_ReadSoftSpace.Click += new System.EventHandler(this.btn_ReadSoftSpace_Click);
            // 
            // btn_WriteSoftSpace
            // 
            this.btn_WriteSoftSpace.Location = new System.Drawing.Point(197, 202);
            this.btn_WriteSoftSpace.Name = "btn_WriteSoftSpace";
            this.btn_WriteSoftSpace.Size = new System.Drawing.Size(75, 23);
            this.btn_WriteSoftSpace.TabIndex = 0;
            this.btn_WriteSoftSpace.Text = "写软件空间";
            this.btn_WriteSoftSpace.UseVisualStyleBackColor = true;
            this.btn_WriteSoftSpace.Click += new System.EventHandler(this.btn_WriteSoftSpace_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(27, 42);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 23);
            this.btn_add.TabIndex = 1;
            this.btn_add.Text = "添加文件";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_update
            // 
            this.btn_update.Location = new System.Drawing.Point(27, 104);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(75, 23);
            this.btn_update.TabIndex = 1;
            this.btn_update.Text = "更新文件";
            this.btn_update.UseVisualStyleBackColor = true;
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // btn_get
            // 
            this.btn_get.Location = new System.Drawing.Point(27, 165);
            this.btn_get.Name = "btn_get";
            this.btn_get.Size = new System.Drawing.Size(75, 23);
            this.btn_get.TabIndex = 1;
            this.btn_get.Text = "获取文件";
            this.btn_get.UseVisualStyleBackColor = true;
            this.btn_get.Click += new System.EventHandler(this.btn_get_Click);
            // 
            // SoftSpaceTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.btn_get);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_WriteSoftSpace);
            this.Controls.Add(this.btn_ReadSoftSpace);
            this.Name = "SoftSpaceTest";
            this.Text = "SoftSpaceTest";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }


}
