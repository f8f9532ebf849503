using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace JK_Import_Intrastat_XLS
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form1 : JK_Bibliotekax_4.Form_Pusta
	{

		private IContainer components;

		[AccessedThroughProperty("OpenFileDialog1")]
		private OpenFileDialog _OpenFileDialog1;
		[AccessedThroughProperty("Button_Wczytaj")]
		private Button _Button_Wczytaj;
		[AccessedThroughProperty("Label1")]
		private Label _Label1;
		[AccessedThroughProperty("ComboBox_Bazy_Wielofirmowosc")]
		private ComboBox _ComboBox_Bazy_Wielofirmowosc;
		[AccessedThroughProperty("Button_Zapisz")]
		private Button _Button_Zapisz;
		[AccessedThroughProperty("Button1")]
		private Button _Button1;
		[AccessedThroughProperty("NumericUpDown1")]
		private NumericUpDown _NumericUpDown1;
		[AccessedThroughProperty("NumericUpDown2")]
		private NumericUpDown _NumericUpDown2;
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form1));
			this.OpenFileDialog1 = new OpenFileDialog();
			this.Button_Wczytaj = new Button();
			this.Button_Zapisz = new Button();
			this.Label1 = new Label();
			this.ComboBox_Bazy_Wielofirmowosc = new ComboBox();
			this.Button1 = new Button();
			this.NumericUpDown1 = new NumericUpDown();
			this.NumericUpDown2 = new NumericUpDown();
			this.Label2 = new Label();
			this.Label3 = new Label();
			((ISupportInitialize)this.NumericUpDown1).BeginInit();
			((ISupportInitialize)this.NumericUpDown2).BeginInit();
			base.SuspendLayout();
			this._Form_Opcje.Location = new System.Drawing.Point(88, 88);
			this.OpenFileDialog1.FileName = "*.csv";
			this.OpenFileDialog1.Filter = "Plik CSV|*.csv";
			this.Button_Wczytaj.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("Button_Wczytaj.BackgroundImage");
			this.Button_Wczytaj.BackgroundImageLayout = ImageLayout.Stretch;
			this.Button_Wczytaj.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
			this.Button_Wczytaj.Image = (System.Drawing.Image)componentResourceManager.GetObject("Button_Wczytaj.Image");
			this.Button_Wczytaj.Location = new System.Drawing.Point(12, 68);
			this.Button_Wczytaj.Name = "Button_Wczytaj";
			this.Button_Wczytaj.Size = new System.Drawing.Size(398, 58);
			this.Button_Wczytaj.TabIndex = 79;
			this.Button_Wczytaj.Text = "Otwórz plik (XLS)";
			this.Button_Wczytaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Button_Wczytaj.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Button_Wczytaj.UseVisualStyleBackColor = true;
			this.Button_Zapisz.AccessibleDescription = "";
			this.Button_Zapisz.AccessibleName = "";
			this.Button_Zapisz.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("Button_Zapisz.BackgroundImage");
			this.Button_Zapisz.BackgroundImageLayout = ImageLayout.Stretch;
			this.Button_Zapisz.Enabled = false;
			this.Button_Zapisz.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
			this.Button_Zapisz.Image = (System.Drawing.Image)componentResourceManager.GetObject("Button_Zapisz.Image");
			this.Button_Zapisz.Location = new System.Drawing.Point(12, 277);
			this.Button_Zapisz.Name = "Button_Zapisz";
			this.Button_Zapisz.Size = new System.Drawing.Size(398, 58);
			this.Button_Zapisz.TabIndex = 78;
			this.Button_Zapisz.Text = "Rozpocznij import";
			this.Button_Zapisz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Button_Zapisz.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Button_Zapisz.UseVisualStyleBackColor = true;
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			this.Label1.Location = new System.Drawing.Point(17, 41);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(83, 13);
			this.Label1.TabIndex = 89;
			this.Label1.Text = "Importuj do firmy";
			this.ComboBox_Bazy_Wielofirmowosc.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBox_Bazy_Wielofirmowosc.FlatStyle = FlatStyle.Flat;
			this.ComboBox_Bazy_Wielofirmowosc.FormattingEnabled = true;
			this.ComboBox_Bazy_Wielofirmowosc.Location = new System.Drawing.Point(107, 38);
			this.ComboBox_Bazy_Wielofirmowosc.MinimumSize = new System.Drawing.Size(299, 0);
			this.ComboBox_Bazy_Wielofirmowosc.Name = "ComboBox_Bazy_Wielofirmowosc";
			this.ComboBox_Bazy_Wielofirmowosc.Size = new System.Drawing.Size(303, 21);
			this.ComboBox_Bazy_Wielofirmowosc.TabIndex = 90;
			this.Button1.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("Button1.BackgroundImage");
			this.Button1.BackgroundImageLayout = ImageLayout.Stretch;
			this.Button1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
			this.Button1.Image = (System.Drawing.Image)componentResourceManager.GetObject("Button1.Image");
			this.Button1.Location = new System.Drawing.Point(12, 132);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(398, 58);
			this.Button1.TabIndex = 91;
			this.Button1.Text = "Otwórz plik z kodami CN (XLS)";
			this.Button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Button1.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Button1.UseVisualStyleBackColor = true;
			this.NumericUpDown1.Location = new System.Drawing.Point(199, 208);
			this.NumericUpDown1.Maximum = new decimal(new int[] { 2300, 0, 0, 0 });
			this.NumericUpDown1.Minimum = new decimal(new int[] { 1900, 0, 0, 0 });
			this.NumericUpDown1.Name = "NumericUpDown1";
			this.NumericUpDown1.Size = new System.Drawing.Size(63, 20);
			this.NumericUpDown1.TabIndex = 92;
			this.NumericUpDown1.Value = new decimal(new int[] { 1900, 0, 0, 0 });
			this.NumericUpDown2.Location = new System.Drawing.Point(199, 234);
			this.NumericUpDown2.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			this.NumericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.NumericUpDown2.Name = "NumericUpDown2";
			this.NumericUpDown2.Size = new System.Drawing.Size(63, 20);
			this.NumericUpDown2.TabIndex = 93;
			this.NumericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.Location = new System.Drawing.Point(115, 210);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(78, 13);
			this.Label2.TabIndex = 94;
			this.Label2.Text = "Rok deklaracji:";
			this.Label3.AutoSize = true;
			this.Label3.BackColor = System.Drawing.Color.Transparent;
			this.Label3.Location = new System.Drawing.Point(99, 236);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(94, 13);
			this.Label3.TabIndex = 95;
			this.Label3.Text = "Miesiąc deklaracji:";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(430, 385);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.NumericUpDown2);
			this.Controls.Add(this.NumericUpDown1);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.ComboBox_Bazy_Wielofirmowosc);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Button_Wczytaj);
			this.Controls.Add(this.Button_Zapisz);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(430, 385);
			this.MinimumSize = new System.Drawing.Size(430, 385);
			this.Name = "Form1";
			this.Text = "Import VAT XLS 5";
			this.Controls.SetChildIndex(this.Button_Zapisz, 0);
			this.Controls.SetChildIndex(this.Button_Wczytaj, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.ComboBox_Bazy_Wielofirmowosc, 0);
			this.Controls.SetChildIndex(this.Button1, 0);
			this.Controls.SetChildIndex(this.NumericUpDown1, 0);
			this.Controls.SetChildIndex(this.NumericUpDown2, 0);
			this.Controls.SetChildIndex(this.Label2, 0);
			this.Controls.SetChildIndex(this.Label3, 0);
			((ISupportInitialize)this.NumericUpDown1).EndInit();
			((ISupportInitialize)this.NumericUpDown2).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		internal virtual OpenFileDialog OpenFileDialog1
		{
			[DebuggerNonUserCode()]
			get
			{
				return this._OpenFileDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				this._OpenFileDialog1 = value;
			}
		}

		public virtual Button Button_Wczytaj { [DebuggerNonUserCode()]
			get
			{
				return this._Button_Wczytaj;
			}
			[DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.Button_Wczytaj_Click);
				if (this._Button_Wczytaj != null)
				{
					this._Button_Wczytaj.Click -= eventHandler;
				}
				this._Button_Wczytaj = value;
				if (this._Button_Wczytaj != null)
				{
					this._Button_Wczytaj.Click += eventHandler;
				}
			}
		}

		internal virtual Label Label1 { [DebuggerNonUserCode()]
			get
			{
				return this._Label1;
			}
			[DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}

		public virtual ComboBox ComboBox_Bazy_Wielofirmowosc { [DebuggerNonUserCode()] get
			{
				return this._ComboBox_Bazy_Wielofirmowosc;
			} [DebuggerNonUserCode()][MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._ComboBox_Bazy_Wielofirmowosc = value;
			}
		}

		public virtual Button Button_Zapisz { [DebuggerNonUserCode()]
			get
			{
				return this._Button_Zapisz;
			}
			[DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.Button_Zapisz_Click);
				if (this._Button_Zapisz != null)
				{
					this._Button_Zapisz.Click -= eventHandler;
				}
				this._Button_Zapisz = value;
				if (this._Button_Zapisz != null)
				{
					this._Button_Zapisz.Click += eventHandler;
				}
			}
		}

		public virtual Button Button1 { [DebuggerNonUserCode()]
			get
			{
				return this._Button1;
			}
			[DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.Button1_Click);
				if (this._Button1 != null)
				{
					this._Button1.Click -= eventHandler;
				}
				this._Button1 = value;
				if (this._Button1 != null)
				{
					this._Button1.Click += eventHandler;
				}
			}
		}

		internal virtual NumericUpDown NumericUpDown1 { [DebuggerNonUserCode()]
			get
			{
				return this._NumericUpDown1;
			}
			[DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._NumericUpDown1 = value;
			}
		}

		internal virtual NumericUpDown NumericUpDown2 { [DebuggerNonUserCode()]
			get
			{
				return this._NumericUpDown2;
			}
			[DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._NumericUpDown2 = value;
			}
		}

		internal virtual Label Label2 { [DebuggerNonUserCode()]
			get
			{
				return this._Label2;
			}
			[DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}

		internal virtual Label Label3 { [DebuggerNonUserCode()] get
			{
				return this._Label3;
			} [DebuggerNonUserCode()][MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}
	}
}
