using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.IO;

namespace Com.HP.App.HPAppTools
{
   /// <summary>
   /// Summary description for SetLocalization.
   /// </summary>
   public class SetLocalization : System.Windows.Forms.Form
   {
      /// <summary>
      /// DialogResult, AcceptButton and CancelButton are set in InitializeComponent, so the caller
      /// reads the outcome from ShowDialog.
      /// </summary>
      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Label lblChooseLang;
      private System.Windows.Forms.ComboBox cboLanguages;
      private System.Windows.Forms.Button btnCancel;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public SetLocalization()
      {
         //
         // Required for Windows Form Designer support
         InitializeComponent();
      }

      /// <summary>
      /// 
      /// This is an event handler for when the
      /// SetLocalization form is loaded.  When
      /// this form is loaded, the combobox will
      /// be filled with the language descriptions
      /// based on the fields of the LanguageCodes
      /// type.
      /// 
      /// This uses reflection to loop through all
      /// of the fields in the LanguageCodes type.
      /// 
      /// </summary>
      private void SetLocalization_Load(object sender, System.EventArgs e)
      {
         // Each public field name of this type is read as a culture name, with underscores
         // standing for hyphens. For example, a field zh_TW becomes "zh-TW".
         FieldInfo[] soros = LanguageCodes.en.GetType().GetFields();

         foreach (FieldInfo fi in soros)
         {
            // A field whose name is not a valid culture name throws here and is skipped, so the
            // list can hold fewer items than there are fields.
            try
            {
               string cultureString = fi.Name.Replace('_', '-');
               CultureInfo currCultureInfo = new CultureInfo(cultureString);
               // The item text is "DisplayName, Name", for example "English, en". btnOK_Click
               // parses the part after the comma, so these two formats must change together.
               string currItem = currCultureInfo.DisplayName + ", " + currCultureInfo.Name;
               this.cboLanguages.Items.Add(currItem);
            }
            catch (System.Exception excep)
            {
               System.Console.WriteLine(@"SetLocalization.SetLocalization_Load(): Exception while going through each LanguageCode field: " + excep.Message);
            }
         }

         // If no field produced a culture, the list is empty and setting index 0 throws.
         this.cboLanguages.SelectedIndex = 0;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
		  this.cboLanguages = new System.Windows.Forms.ComboBox();
		  this.btnOK = new System.Windows.Forms.Button();
		  this.lblChooseLang = new System.Windows.Forms.Label();
		  this.btnCancel = new System.Windows.Forms.Button();
		  this.SuspendLayout();
		  // 
		  // cboLanguages
		  // 
		  this.cboLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		  this.cboLanguages.Location = new System.Drawing.Point(120, 32);
		  this.cboLanguages.Name = "cboLanguages";
		  this.cboLanguages.Size = new System.Drawing.Size(189, 21);
		  this.cboLanguages.TabIndex = 0;
		  // 
		  // btnOK
		  // 
		  this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		  this.btnOK.Location = new System.Drawing.Point(153, 69);
		  this.btnOK.Name = "btnOK";
		  this.btnOK.Size = new System.Drawing.Size(75, 23);
		  this.btnOK.TabIndex = 1;
		  this.btnOK.Text = "OK";
		  this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		  // 
		  // lblChooseLang
		  // 
		  this.lblChooseLang.Location = new System.Drawing.Point(8, 32);
		  this.lblChooseLang.Name = "lblChooseLang";
		  this.lblChooseLang.Size = new System.Drawing.Size(100, 23);
		  this.lblChooseLang.TabIndex = 2;
		  this.lblChooseLang.Text = "Choose language:";
		  // 
		  // btnCancel
		  // 
		  this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		  this.btnCancel.Location = new System.Drawing.Point(234, 69);
		  this.btnCancel.Name = "btnCancel";
		  this.btnCancel.Size = new System.Drawing.Size(75, 23);
		  this.btnCancel.TabIndex = 3;
		  this.btnCancel.Text = "Cancel";
		  // 
		  // SetLocalization
		  // 
		  this.AcceptButton = this.btnOK;
		  this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		  this.CancelButton = this.btnCancel;
		  this.ClientSize = new System.Drawing.Size(321, 104);
		  this.Controls.Add(this.btnCancel);
		  this.Controls.Add(this.lblChooseLang);
		  this.Controls.Add(this.btnOK);
		  this.Controls.Add(this.cboLanguages);
		  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		  this.MaximizeBox = false;
		  this.MinimizeBox = false;
		  this.Name = "SetLocalization";
		  this.ShowInTaskbar = false;
		  this.Text = "Set Language";
		  this.Load += new System.EventHandler(this.SetLocalization_Load);
		  this.ResumeLayout(false);

      }

      /// <summary>
      /// 
      /// This is an event handler for the OK button.  When
      /// the user presses this button, the language selected
      /// in the combobox will be what the current thread culture
      /// and UI culture will be set to.
      /// 
      /// </summary>
      private void btnOK_Click(object sender, System.EventArgs e)
      {
         string culture = (string)this.cboLanguages.SelectedItem;
         // The culture name is taken from the last comma-separated token, since the display
         // name may hold commas of its own.
         string[] cultureTokens = culture.Split(new char[]{','});
         string cultureStr = cultureTokens[cultureTokens.Length - 1].Trim();

         // Only the current thread is changed. Other threads keep their cultures.
         Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureStr);
         // CreateSpecificCulture maps a neutral name such as "en" to a specific culture, so number
         // and date formatting has region settings.
         Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(cultureStr);

      }

      /// <summary>
      /// 
      /// This is a debugging tool that will write out all language
      /// information to the file c:\lang_info.txt.  This file has
      /// one string per line, and each line is comma-delimited.
      /// 
      /// Each line, when split by a comma, will have 3 different parts.
      /// 1.  The language (in English) for the culture
      /// 2.  The two-letter culture code
      /// 3.  The LCID for the culture
      /// </summary>
      private void WriteLanguageInfoToFile()
      {
         FieldInfo[] langFields = LanguageCodes.en.GetType().GetFields();

         // FileMode.Create replaces any existing file on each run.
         using(FileStream fs = new FileStream(@"C:\lang_info.txt", FileMode.Create))
         {
            using(StreamWriter sw = new StreamWriter(fs))
            {
               // Write out a header to describe what this file looks like
               sw.WriteLine(@"Language name, 2-letter code, Language code");

               foreach (FieldInfo fi in langFields)
               {
                  try
                  {
                     string cultureString = fi.Name.Replace('_', '-');
                     CultureInfo ci = new CultureInfo(cultureString);

                     // The line order must match the header above: display name, culture name,
                     // LCID.
                     sw.WriteLine(ci.DisplayName + ", " + ci.Name + ", " + ci.TextInfo.LCID);
                  }
                  catch (System.Exception excep)
                  {
                     System.Console.WriteLine(@"WriteLanguageInfoToFile.SetLocalization_Load(): Exception while going through each LanguageCode field: " + excep.Message);
                  }
               }
            }
         }
      }
   }
}
