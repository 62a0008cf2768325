namespace Syrevik.UI.Forms
{
    partial class FrmRowCervix
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRowCervix));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chk_5_31 = new System.Windows.Forms.CheckBox();
            this.chk_4_30 = new System.Windows.Forms.CheckBox();
            this.chk_3_14 = new System.Windows.Forms.CheckBox();
            this.chk_1_0 = new System.Windows.Forms.CheckBox();
            this.chk_3_5 = new System.Windows.Forms.CheckBox();
            this.chk_3_6 = new System.Windows.Forms.CheckBox();
            this.chk_3_7 = new System.Windows.Forms.CheckBox();
            this.chk_3_8 = new System.Windows.Forms.CheckBox();
            this.chk_3_9 = new System.Windows.Forms.CheckBox();
            this.chk_3_10 = new System.Windows.Forms.CheckBox();
            this.chk_3_11 = new System.Windows.Forms.CheckBox();
            this.chk_3_12 = new System.Windows.Forms.CheckBox();
            this.chk_3_13 = new System.Windows.Forms.CheckBox();
            this.chk_4_16 = new System.Windows.Forms.CheckBox();
            this.chk_4_17 = new System.Windows.Forms.CheckBox();
            this.chk_4_18 = new System.Windows.Forms.CheckBox();
            this.chk_4_19 = new System.Windows.Forms.CheckBox();
            this.chk_4_20 = new System.Windows.Forms.CheckBox();
            this.chk_4_15 = new System.Windows.Forms.CheckBox();
            this.chk_4_22 = new System.Windows.Forms.CheckBox();
            this.chk_4_21 = new System.Windows.Forms.CheckBox();
            this.chk_4_23 = new System.Windows.Forms.CheckBox();
            this.chk_1_1 = new System.Windows.Forms.CheckBox();
            this.chk_1_2 = new System.Windows.Forms.CheckBox();
            this.chk_1_3 = new System.Windows.Forms.CheckBox();
            this.chk_2_4 = new System.Windows.Forms.CheckBox();
            this.chk_4_25 = new System.Windows.Forms.CheckBox();
            this.chk_4_26 = new System.Windows.Forms.CheckBox();
            this.chk_4_27 = new System.Windows.Forms.CheckBox();
            this.chk_4_28 = new System.Windows.Forms.CheckBox();
            this.chk_4_29 = new System.Windows.Forms.CheckBox();
            this.chk_4_24 = new System.Windows.Forms.CheckBox();
            this.chk_5_32 = new System.Windows.Forms.CheckBox();
            this.lblVisibility = new System.Windows.Forms.Label();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblT = new System.Windows.Forms.Label();
            this.lblT1 = new System.Windows.Forms.Label();
            this.lblS = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.lblMemo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chk_5_31
            // 
            this.chk_5_31.AccessibleDescription = null;
            this.chk_5_31.AccessibleName = null;
            resources.ApplyResources(this.chk_5_31, "chk_5_31");
            this.chk_5_31.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_5_31.BackgroundImage = null;
            this.chk_5_31.Font = null;
            this.chk_5_31.Name = "chk_5_31";
            this.chk_5_31.UseVisualStyleBackColor = false;
            // 
            // chk_4_30
            // 
            this.chk_4_30.AccessibleDescription = null;
            this.chk_4_30.AccessibleName = null;
            resources.ApplyResources(this.chk_4_30, "chk_4_30");
            this.chk_4_30.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_30.BackgroundImage = null;
            this.chk_4_30.Font = null;
            this.chk_4_30.ForeColor = System.Drawing.Color.DarkOrange;
            this.chk_4_30.Name = "chk_4_30";
            this.chk_4_30.UseVisualStyleBackColor = false;
            // 
            // chk_3_14
            // 
            this.chk_3_14.AccessibleDescription = null;
            this.chk_3_14.AccessibleName = null;
            resources.ApplyResources(this.chk_3_14, "chk_3_14");
            this.chk_3_14.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_14.BackgroundImage = null;
            this.chk_3_14.Font = null;
            this.chk_3_14.ForeColor = System.Drawing.Color.DarkOrange;
            this.chk_3_14.Name = "chk_3_14";
            this.chk_3_14.UseVisualStyleBackColor = false;
            // 
            // chk_1_0
            // 
            this.chk_1_0.AccessibleDescription = null;
            this.chk_1_0.AccessibleName = null;
            resources.ApplyResources(this.chk_1_0, "chk_1_0");
            this.chk_1_0.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_1_0.BackgroundImage = null;
            this.chk_1_0.Font = null;
            this.chk_1_0.ForeColor = System.Drawing.Color.Black;
            this.chk_1_0.Name = "chk_1_0";
            this.chk_1_0.UseVisualStyleBackColor = false;
            // 
            // chk_3_5
            // 
            this.chk_3_5.AccessibleDescription = null;
            this.chk_3_5.AccessibleName = null;
            resources.ApplyResources(this.chk_3_5, "chk_3_5");
            this.chk_3_5.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_5.BackgroundImage = null;
            this.chk_3_5.Font = null;
            this.chk_3_5.Name = "chk_3_5";
            this.chk_3_5.UseVisualStyleBackColor = false;
            // 
            // chk_3_6
            // 
            this.chk_3_6.AccessibleDescription = null;
            this.chk_3_6.AccessibleName = null;
            resources.ApplyResources(this.chk_3_6, "chk_3_6");
            this.chk_3_6.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_6.BackgroundImage = null;
            this.chk_3_6.Font = null;
            this.chk_3_6.Name = "chk_3_6";
            this.chk_3_6.UseVisualStyleBackColor = false;
            // 
            // chk_3_7
            // 
            this.chk_3_7.AccessibleDescription = null;
            this.chk_3_7.AccessibleName = null;
            resources.ApplyResources(this.chk_3_7, "chk_3_7");
            this.chk_3_7.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_7.BackgroundImage = null;
            this.chk_3_7.Font = null;
            this.chk_3_7.Name = "chk_3_7";
            this.chk_3_7.UseVisualStyleBackColor = false;
            // 
            // chk_3_8
            // 
            this.chk_3_8.AccessibleDescription = null;
            this.chk_3_8.AccessibleName = null;
            resources.ApplyResources(this.chk_3_8, "chk_3_8");
            this.chk_3_8.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_8.BackgroundImage = null;
            this.chk_3_8.Font = null;
            this.chk_3_8.Name = "chk_3_8";
            this.chk_3_8.UseVisualStyleBackColor = false;
            // 
            // chk_3_9
            // 
            this.chk_3_9.AccessibleDescription = null;
            this.chk_3_9.AccessibleName = null;
            resources.ApplyResources(this.chk_3_9, "chk_3_9");
            this.chk_3_9.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_9.BackgroundImage = null;
            this.chk_3_9.Font = null;
            this.chk_3_9.Name = "chk_3_9";
            this.chk_3_9.UseVisualStyleBackColor = false;
            // 
            // chk_3_10
            // 
            this.chk_3_10.AccessibleDescription = null;
            this.chk_3_10.AccessibleName = null;
            resources.ApplyResources(this.chk_3_10, "chk_3_10");
            this.chk_3_10.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_10.BackgroundImage = null;
            this.chk_3_10.Font = null;
            this.chk_3_10.Name = "chk_3_10";
            this.chk_3_10.UseVisualStyleBackColor = false;
            // 
            // chk_3_11
            // 
            this.chk_3_11.AccessibleDescription = null;
            this.chk_3_11.AccessibleName = null;
            resources.ApplyResources(this.chk_3_11, "chk_3_11");
            this.chk_3_11.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_11.BackgroundImage = null;
            this.chk_3_11.Font = null;
            this.chk_3_11.Name = "chk_3_11";
            this.chk_3_11.UseVisualStyleBackColor = false;
            // 
            // chk_3_12
            // 
            this.chk_3_12.AccessibleDescription = null;
            this.chk_3_12.AccessibleName = null;
            resources.ApplyResources(this.chk_3_12, "chk_3_12");
            this.chk_3_12.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_12.BackgroundImage = null;
            this.chk_3_12.Font = null;
            this.chk_3_12.Name = "chk_3_12";
            this.chk_3_12.UseVisualStyleBackColor = false;
            // 
            // chk_3_13
            // 
            this.chk_3_13.AccessibleDescription = null;
            this.chk_3_13.AccessibleName = null;
            resources.ApplyResources(this.chk_3_13, "chk_3_13");
            this.chk_3_13.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_3_13.BackgroundImage = null;
            this.chk_3_13.Font = null;
            this.chk_3_13.Name = "chk_3_13";
            this.chk_3_13.UseVisualStyleBackColor = false;
            // 
            // chk_4_16
            // 
            this.chk_4_16.AccessibleDescription = null;
            this.chk_4_16.AccessibleName = null;
            resources.ApplyResources(this.chk_4_16, "chk_4_16");
            this.chk_4_16.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_16.BackgroundImage = null;
            this.chk_4_16.Font = null;
            this.chk_4_16.Name = "chk_4_16";
            this.chk_4_16.UseVisualStyleBackColor = false;
            // 
            // chk_4_17
            // 
            this.chk_4_17.AccessibleDescription = null;
            this.chk_4_17.AccessibleName = null;
            resources.ApplyResources(this.chk_4_17, "chk_4_17");
            this.chk_4_17.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_17.BackgroundImage = null;
            this.chk_4_17.Font = null;
            this.chk_4_17.Name = "chk_4_17";
            this.chk_4_17.UseVisualStyleBackColor = false;
            // 
            // chk_4_18
            // 
            this.chk_4_18.AccessibleDescription = null;
            this.chk_4_18.AccessibleName = null;
            resources.ApplyResources(this.chk_4_18, "chk_4_18");
            this.chk_4_18.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_18.BackgroundImage = null;
            this.chk_4_18.Font = null;
            this.chk_4_18.Name = "chk_4_18";
            this.chk_4_18.UseVisualStyleBackColor = false;
            // 
            // chk_4_19
            // 
            this.chk_4_19.AccessibleDescription = null;
            this.chk_4_19.AccessibleName = null;
            resources.ApplyResources(this.chk_4_19, "chk_4_19");
            this.chk_4_19.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_19.BackgroundImage = null;
            this.chk_4_19.Font = null;
            this.chk_4_19.Name = "chk_4_19";
            this.chk_4_19.Tag = "";
            this.chk_4_19.UseVisualStyleBackColor = false;
            // 
            // chk_4_20
            // 
            this.chk_4_20.AccessibleDescription = null;
            this.chk_4_20.AccessibleName = null;
            resources.ApplyResources(this.chk_4_20, "chk_4_20");
            this.chk_4_20.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_20.BackgroundImage = null;
            this.chk_4_20.Font = null;
            this.chk_4_20.Name = "chk_4_20";
            this.chk_4_20.UseVisualStyleBackColor = false;
            // 
            // chk_4_15
            // 
            this.chk_4_15.AccessibleDescription = null;
            this.chk_4_15.AccessibleName = null;
            resources.ApplyResources(this.chk_4_15, "chk_4_15");
            this.chk_4_15.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_15.BackgroundImage = null;
            this.chk_4_15.Font = null;
            this.chk_4_15.Name = "chk_4_15";
            this.chk_4_15.UseVisualStyleBackColor = false;
            // 
            // chk_4_22
            // 
            this.chk_4_22.AccessibleDescription = null;
            this.chk_4_22.AccessibleName = null;
            resources.ApplyResources(this.chk_4_22, "chk_4_22");
            this.chk_4_22.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_22.BackgroundImage = null;
            this.chk_4_22.Font = null;
            this.chk_4_22.Name = "chk_4_22";
            this.chk_4_22.UseVisualStyleBackColor = false;
            // 
            // chk_4_21
            // 
            this.chk_4_21.AccessibleDescription = null;
            this.chk_4_21.AccessibleName = null;
            resources.ApplyResources(this.chk_4_21, "chk_4_21");
            this.chk_4_21.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_21.BackgroundImage = null;
            this.chk_4_21.Font = null;
            this.chk_4_21.Name = "chk_4_21";
            this.chk_4_21.UseVisualStyleBackColor = false;
            // 
            // chk_4_23
            // 
            this.chk_4_23.AccessibleDescription = null;
            this.chk_4_23.AccessibleName = null;
            resources.ApplyResources(this.chk_4_23, "chk_4_23");
            this.chk_4_23.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_23.BackgroundImage = null;
            this.chk_4_23.Font = null;
            this.chk_4_23.Name = "chk_4_23";
            this.chk_4_23.UseVisualStyleBackColor = false;
            // 
            // chk_1_1
            // 
            this.chk_1_1.AccessibleDescription = null;
            this.chk_1_1.AccessibleName = null;
            resources.ApplyResources(this.chk_1_1, "chk_1_1");
            this.chk_1_1.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_1_1.BackgroundImage = null;
            this.chk_1_1.Font = null;
            this.chk_1_1.Name = "chk_1_1";
            this.chk_1_1.UseVisualStyleBackColor = false;
            // 
            // chk_1_2
            // 
            this.chk_1_2.AccessibleDescription = null;
            this.chk_1_2.AccessibleName = null;
            resources.ApplyResources(this.chk_1_2, "chk_1_2");
            this.chk_1_2.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_1_2.BackgroundImage = null;
            this.chk_1_2.Font = null;
            this.chk_1_2.Name = "chk_1_2";
            this.chk_1_2.UseVisualStyleBackColor = false;
            // 
            // chk_1_3
            // 
            this.chk_1_3.AccessibleDescription = null;
            this.chk_1_3.AccessibleName = null;
            resources.ApplyResources(this.chk_1_3, "chk_1_3");
            this.chk_1_3.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_1_3.BackgroundImage = null;
            this.chk_1_3.Font = null;
            this.chk_1_3.Name = "chk_1_3";
            this.chk_1_3.UseVisualStyleBackColor = false;
            // 
            // chk_2_4
            // 
            this.chk_2_4.AccessibleDescription = null;
            this.chk_2_4.AccessibleName = null;
            resources.ApplyResources(this.chk_2_4, "chk_2_4");
            this.chk_2_4.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_2_4.BackgroundImage = null;
            this.chk_2_4.Font = null;
            this.chk_2_4.Name = "chk_2_4";
            this.chk_2_4.UseVisualStyleBackColor = false;
            // 
            // chk_4_25
            // 
            this.chk_4_25.AccessibleDescription = null;
            this.chk_4_25.AccessibleName = null;
            resources.ApplyResources(this.chk_4_25, "chk_4_25");
            this.chk_4_25.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_25.BackgroundImage = null;
            this.chk_4_25.Font = null;
            this.chk_4_25.Name = "chk_4_25";
            this.chk_4_25.UseVisualStyleBackColor = false;
            // 
            // chk_4_26
            // 
            this.chk_4_26.AccessibleDescription = null;
            this.chk_4_26.AccessibleName = null;
            resources.ApplyResources(this.chk_4_26, "chk_4_26");
            this.chk_4_26.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_26.BackgroundImage = null;
            this.chk_4_26.Font = null;
            this.chk_4_26.Name = "chk_4_26";
            this.chk_4_26.UseVisualStyleBackColor = false;
            // 
            // chk_4_27
            // 
            this.chk_4_27.AccessibleDescription = null;
            this.chk_4_27.AccessibleName = null;
            resources.ApplyResources(this.chk_4_27, "chk_4_27");
            this.chk_4_27.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_27.BackgroundImage = null;
            this.chk_4_27.Font = null;
            this.chk_4_27.Name = "chk_4_27";
            this.chk_4_27.UseVisualStyleBackColor = false;
            // 
            // chk_4_28
            // 
            this.chk_4_28.AccessibleDescription = null;
            this.chk_4_28.AccessibleName = null;
            resources.ApplyResources(this.chk_4_28, "chk_4_28");
            this.chk_4_28.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_28.BackgroundImage = null;
            this.chk_4_28.Font = null;
            this.chk_4_28.Name = "chk_4_28";
            this.chk_4_28.UseVisualStyleBackColor = false;
            // 
            // chk_4_29
            // 
            this.chk_4_29.AccessibleDescription = null;
            this.chk_4_29.AccessibleName = null;
            resources.ApplyResources(this.chk_4_29, "chk_4_29");
            this.chk_4_29.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_29.BackgroundImage = null;
            this.chk_4_29.Font = null;
            this.chk_4_29.Name = "chk_4_29";
            this.chk_4_29.UseVisualStyleBackColor = false;
            // 
            // chk_4_24
            // 
            this.chk_4_24.AccessibleDescription = null;
            this.chk_4_24.AccessibleName = null;
            resources.ApplyResources(this.chk_4_24, "chk_4_24");
            this.chk_4_24.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_4_24.BackgroundImage = null;
            this.chk_4_24.Font = null;
            this.chk_4_24.Name = "chk_4_24";
            this.chk_4_24.UseVisualStyleBackColor = false;
            // 
            // chk_5_32
            // 
            this.chk_5_32.AccessibleDescription = null;
            this.chk_5_32.AccessibleName = null;
            resources.ApplyResources(this.chk_5_32, "chk_5_32");
            this.chk_5_32.BackColor = System.Drawing.Color.AliceBlue;
            this.chk_5_32.BackgroundImage = null;
            this.chk_5_32.Font = null;
            this.chk_5_32.Name = "chk_5_32";
            this.chk_5_32.UseVisualStyleBackColor = false;
            // 
            // lblVisibility
            // 
            this.lblVisibility.AccessibleDescription = null;
            this.lblVisibility.AccessibleName = null;
            resources.ApplyResources(this.lblVisibility, "lblVisibility");
            this.lblVisibility.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblVisibility.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVisibility.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblVisibility.ForeColor = System.Drawing.Color.Black;
            this.lblVisibility.Name = "lblVisibility";
            // 
            // lblHumidity
            // 
            this.lblHumidity.AccessibleDescription = null;
            this.lblHumidity.AccessibleName = null;
            resources.ApplyResources(this.lblHumidity, "lblHumidity");
            this.lblHumidity.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblHumidity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHumidity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblHumidity.Name = "lblHumidity";
            // 
            // lblT
            // 
            this.lblT.AccessibleDescription = null;
            this.lblT.AccessibleName = null;
            resources.ApplyResources(this.lblT, "lblT");
            this.lblT.BackColor = System.Drawing.Color.AliceBlue;
            this.lblT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblT.ForeColor = System.Drawing.Color.Black;
            this.lblT.Name = "lblT";
            // 
            // lblT1
            // 
            this.lblT1.AccessibleDescription = null;
            this.lblT1.AccessibleName = null;
            resources.ApplyResources(this.lblT1, "lblT1");
            this.lblT1.BackColor = System.Drawing.Color.AliceBlue;
            this.lblT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblT1.Name = "lblT1";
            // 
            // lblS
            // 
            this.lblS.AccessibleDescription = null;
            this.lblS.AccessibleName = null;
            resources.ApplyResources(this.lblS, "lblS");
            this.lblS.BackColor = System.Drawing.Color.AliceBlue;
            this.lblS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblS.ForeColor = System.Drawing.Color.Black;
            this.lblS.Name = "lblS";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.AliceBlue;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.AliceBlue;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.AliceBlue;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.AliceBlue;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.AliceBlue;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Name = "label5";
            // 
            // txtMemo
            // 
            this.txtMemo.AccessibleDescription = null;
            this.txtMemo.AccessibleName = null;
            resources.ApplyResources(this.txtMemo, "txtMemo");
            this.txtMemo.BackgroundImage = null;
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMemo.Font = null;
            this.txtMemo.Name = "txtMemo";
            // 
            // lblMemo
            // 
            this.lblMemo.AccessibleDescription = null;
            this.lblMemo.AccessibleName = null;
            resources.ApplyResources(this.lblMemo, "lblMemo");
            this.lblMemo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblMemo.Font = null;
            this.lblMemo.ForeColor = System.Drawing.Color.Black;
            this.lblMemo.Name = "lblMemo";
            // 
            // FrmRowCervix
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.RoyalBlue;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.chk_1_0);
            this.Controls.Add(this.chk_1_1);
            this.Controls.Add(this.chk_1_2);
            this.Controls.Add(this.chk_1_3);
            this.Controls.Add(this.chk_2_4);
            this.Controls.Add(this.chk_3_5);
            this.Controls.Add(this.chk_3_6);
            this.Controls.Add(this.chk_3_7);
            this.Controls.Add(this.chk_3_8);
            this.Controls.Add(this.chk_3_9);
            this.Controls.Add(this.chk_3_10);
            this.Controls.Add(this.chk_3_11);
            this.Controls.Add(this.chk_3_12);
            this.Controls.Add(this.chk_3_13);
            this.Controls.Add(this.chk_3_14);
            this.Controls.Add(this.chk_4_15);
            this.Controls.Add(this.chk_4_16);
            this.Controls.Add(this.chk_4_17);
            this.Controls.Add(this.chk_4_18);
            this.Controls.Add(this.chk_4_19);
            this.Controls.Add(this.chk_4_20);
            this.Controls.Add(this.chk_4_21);
            this.Controls.Add(this.chk_4_22);
            this.Controls.Add(this.chk_4_23);
            this.Controls.Add(this.chk_4_24);
            this.Controls.Add(this.chk_4_25);
            this.Controls.Add(this.chk_4_26);
            this.Controls.Add(this.chk_4_27);
            this.Controls.Add(this.chk_4_28);
            this.Controls.Add(this.chk_4_29);
            this.Controls.Add(this.chk_4_30);
            this.Controls.Add(this.chk_5_31);
            this.Controls.Add(this.chk_5_32);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblT);
            this.Controls.Add(this.lblS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblVisibility);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblT1);
            this.Controls.Add(this.lblHumidity);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRowCervix";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chk_5_31;
        private System.Windows.Forms.CheckBox chk_4_30;
        private System.Windows.Forms.CheckBox chk_3_14;
        private System.Windows.Forms.CheckBox chk_1_0;
        private System.Windows.Forms.CheckBox chk_3_5;
        private System.Windows.Forms.CheckBox chk_3_6;
        private System.Windows.Forms.CheckBox chk_3_7;
        private System.Windows.Forms.CheckBox chk_3_8;
        private System.Windows.Forms.CheckBox chk_3_9;
        private System.Windows.Forms.CheckBox chk_3_10;
        private System.Windows.Forms.CheckBox chk_3_11;
        private System.Windows.Forms.CheckBox chk_3_12;
        private System.Windows.Forms.CheckBox chk_3_13;
        private System.Windows.Forms.CheckBox chk_4_16;
        private System.Windows.Forms.CheckBox chk_4_17;
        private System.Windows.Forms.CheckBox chk_4_18;
        private System.Windows.Forms.CheckBox chk_4_19;
        private System.Windows.Forms.CheckBox chk_4_20;
        private System.Windows.Forms.CheckBox chk_4_15;
        private System.Windows.Forms.CheckBox chk_4_22;
        private System.Windows.Forms.CheckBox chk_4_21;
        private System.Windows.Forms.CheckBox chk_4_23;
        private System.Windows.Forms.CheckBox chk_1_1;
        private System.Windows.Forms.CheckBox chk_1_2;
        private System.Windows.Forms.CheckBox chk_1_3;
        private System.Windows.Forms.CheckBox chk_2_4;
        private System.Windows.Forms.CheckBox chk_4_25;
        private System.Windows.Forms.CheckBox chk_4_26;
        private System.Windows.Forms.CheckBox chk_4_27;
        private System.Windows.Forms.CheckBox chk_4_28;
        private System.Windows.Forms.CheckBox chk_4_29;
        private System.Windows.Forms.CheckBox chk_4_24;
        private System.Windows.Forms.CheckBox chk_5_32;
        private System.Windows.Forms.Label lblVisibility;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblT;
        private System.Windows.Forms.Label lblT1;
        private System.Windows.Forms.Label lblS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMemo;
        public System.Windows.Forms.TextBox txtMemo;
    }
}
