using System;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.AppConstants;
using Com.HP.App.HPAppTools;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;
using BeldaFen;




namespace Com.HP.FrameworkUI
{
    /// <summary>
    /// This form encapsulates the Supplies Ordering Page in LaserJet Toolbox FX.  
    /// This form has the same properties of the PrivacyPageWebForm, but just 
    /// provides a different productized implementation.
    /// </summary>
    public class SuppliesOrderingWebForm : PrivacyPageWebForm
    {

        #region Constructors, Destructors, and Finalizers

        /// <summary>
        /// Constructor.
        /// </summary>
        public SuppliesOrderingWebForm(ClientDevice currentDevice, string sfsBaseURLPath)
        {

            DebugOutput.WriteLine("SuppliesOrderingWebForm currentDevice = " +
                currentDevice.ModelName.ToString(), 4);

            // REQUIRED FOR WINDOWS FORM DESIGNER SUPPORT:
            //
            InitializeComponent();

            _currentDevice = currentDevice;
            _errorMsg = null;

            // ***** Populate the strings table with the page's strings:
            Hashtable stringsTable = new Hashtable();
            Hashtable urlTable = new Hashtable();

            populateStringsTable(stringsTable);
            // This runs in the constructor, so building the form can contact the device and open
            // password dialogs before Show is ever called.
            string formData = getFormData();

            // ***** Always populate the strings table before the form data. 
            this.setStringsTable(stringsTable);

            // On failure, the form data stays unset, but Show does not build the page then,
            // because _errorMsg is "canceled".
            if (formData != null)
            {
                setFormData(formData);
            }

        } // END Constructor
        //**********************************...\\

        #endregion


        #region Private methods
        //******************************************\\
        //*********  Private Methods ***************\\
        //******************************************\\

        /// <summary>
        /// This method populates the strings table referenced by the default
        /// variable _stringsTable.  Its purpose is to populate all the values
        /// that that will replace the keys in the .txt/.htm template.  These 
        /// templates are for replacing page localized strings.
        /// </summary>
        /// <param name="stringsTable"> The Hashtable object to populate.</param>
        private void populateStringsTable(Hashtable stringsTable)
        {
            ViewProcessor vp = (ViewProcessor)_currentDevice["ViewProcessor"];

            StringFactory sf = vp.StringFactory;

            // Set here, before Show, because the base class reads _language and _country when it
            // generates the page.
            _language = sf.Language;

            _country = sf.Country;

            // Add the priv-page string keys:
            for (int i = 1; i <= 19; i++)
            {
                // The keys run from 1 to 19. With the "a" keys for 5, 10, 12, 15, 17 and 18 and
                // the "b" key for 15, the table holds 26 entries. Hashtable.Add throws on a
                // duplicate key, so each key must be added only once.
                string stringKey =  "res_private_Page_string" + i.ToString();
                
                string stringValue = sf.GetString(stringKey);

                // ***** Always add the main string key and value:
                stringsTable.Add(stringKey, stringValue);


                // ***** Handle the one-off string keys:
                switch (i)
                {
                    case 5:
                    case 10:
                    case 12:
                    case 15:
                    case 17:
                    case 18:
                        // Keep going...
                        // These are the ones that need an extra string
                        // in the form "res_private_Page_string" + i + "a":
                        break;
                    default:
                        // This skips the suffix handling for every index not listed above.
                        continue;
                }
                
                // ***** The "a" keys are one-off "hacks":
                
                String suffix = "a";

                string suffixKey = stringKey + suffix;

                string stringA = sf.GetString(suffixKey);

                stringsTable.Add(suffixKey, stringA);

                // ***** String 15 also uses a "b" key:
                if (i == 15)
                {
                    suffix = "b";

                    suffixKey = stringKey + suffix;

                    string stringB = sf.GetString(suffixKey);

                    stringsTable.Add(suffixKey, stringB);
                } // END if here for "Priv_string_15" special case


            } // ***** END for loop

        }// END populateStringsTable() method
        //****************************************\\

        /// <summary>
        /// This method populates the form data used in a LEDM POST, to be 
        /// included in the URL.  
        /// </summary>
        private string getFormData()
        {

            string outputXmlStr = null;
            string outDocStr = null;

            HPXmlDocument outXmlDoc = null;


            // ***** Issue an XML GET to retrieve the hpLedmShopForSupplies object,
            //       which is the root level object for thr Supplies Ordering POST Form:
            //
            XmlObjectManager xomgr = (XmlObjectManager)_currentDevice["XmlObjectManager"];

            LedmXmlObjectManager ledmXomgr = (LedmXmlObjectManager)xomgr;


            hpLedmShopForSupplies retrievedShopForSuppliesObject = null;
            
            try
            {
                retrievedShopForSuppliesObject = (hpLedmShopForSupplies)ledmXomgr.GetTreeObject(typeof(hpLedmShopForSupplies));

                // Each 401 response prompts for the password. Cancel leaves the loop. A new
                // password is retried, and a wrong one shows a message and prompts again.
                while (((LedmXmlObjectManager)xomgr).CurrentResponseCode != null && ((LedmXmlObjectManager)xomgr).CurrentResponseCode == "401")
                {
                    PasswordForm passwordDlg = new PasswordForm(_currentDevice);

                    passwordDlg.Password = xomgr.Password;
           
                    if (passwordDlg.ShowDialog() != DialogResult.OK)
                        break;

                    xomgr.Password = passwordDlg.Password;

                    retrievedShopForSuppliesObject = (hpLedmShopForSupplies)ledmXomgr.GetTreeObject(typeof(hpLedmShopForSupplies));

                    if (xomgr.CurrentResponseCode != null && xomgr.CurrentResponseCode == "401")
                    {
                         ViewProcessor vp = (ViewProcessor)_currentDevice["ViewProcessor"];

                         StringFactory sf = vp.StringFactory;

                         OOVMessageBox.Show(sf.GetString("res_HPToolboxFX"), sf.GetString("res_invalid_pw_entry"), OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Instruction);
                    }
                }
            	
            }
            catch (InvalidDataException irdE)
            {
                // Any exception leaves the object null, which is recorded as "canceled" below, so
                // Show stays silent.
                DebugOutput.WriteLine("SuppliesOrderingWebForm.getFormData({0}), InvalidDataException while requesting device info: {1}", 5, 
                    _currentDevice.PortName, irdE.Message);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("SuppliesOrderingWebForm.getFormData({0}), exception while requesting device info: {1}", 5, 
                    _currentDevice.PortName, e.Message);
            }

            if (retrievedShopForSuppliesObject != null)
            {
                // ***** Add the Referrer node to the ShopForSupplies object's "doc child":
                StringBuilder refNode = new StringBuilder("<ss:Referrer type=\"x-referrer-path\">");

                // This builds "<ss:Referrer type="x-referrer-path">StatusAlerts_" + AppVersion +
                // "</ss:Referrer>", the same name that C_APPNAME expands to in the page strings.
                refNode.Append("StatusAlerts").Append("_").Append(Preferences.GetValue("AppVersion")).Append("</ss:Referrer>");


                // ***** Inserting a node into the LEDM object file. 
                //       The Referrer node is inserted right after
                //       the "</dd:Version>" node.

                StringBuilder dd_vrsn = new StringBuilder(ledmXomgr.CurrentResponse);

            
                const String refMarker = "</dd:Version>";

                // The node goes right after the first "</dd:Version>". With the marker at index
                // 200, the offset is 200 + 13 = 213.
                int endDocInfoOffset = dd_vrsn.ToString().IndexOf(refMarker) + refMarker.Length;

                dd_vrsn.Insert(endDocInfoOffset, refNode.ToString());

                // The node is inserted into the raw response text and then reparsed, so the
                // returned OuterXml includes the Referrer.
                outXmlDoc = new HPXmlDocument(dd_vrsn.ToString());
            } // END if xmlPagesRetSuccess

            else
            {
                // ***** Setting this to "canceled" will signal the 
                //       Show() method that the user canceled this
                //       operation: 
                _errorMsg = "canceled";
            } // END else xmlPagesRetSuccess

            if (outXmlDoc != null)
            {
                outputXmlStr = outXmlDoc.OuterXml;

                if (outputXmlStr != null)
                    outDocStr = outputXmlStr;
            } // END if outputXmlStr != null

            return outDocStr;

        } // END getFormData() method

        #endregion


        /// <summary>
        /// This hides PrivacyPageWebForm.Show rather than overriding it, so the error and password
        /// checks run only when it is called through a SuppliesOrderingWebForm reference.
        /// </summary>
        public void Show()
        {
            // A null _errorMsg means the form data was retrieved. "canceled" covers both a user
            // cancel and any retrieval failure, and nothing is shown. Any other value must be a
            // numeric error code for Int32.Parse.
            if (_errorMsg == null)
            {
                ErrorLog.WriteEvent(IAssembly_Errors.FrameworkUI_ErrorVer, IFrameworkUI_ErrorConstants.Non_Error_Event,
                                    "- User Event: Supplies Ordering privacy page opened.");
                
                ViewProcessor view_Proc = (ViewProcessor)_currentDevice["ViewProcessor"];
                // The page list is built on demand so that GetPage can find "SuppliesOrdering".
                if (view_Proc.PageList == null)
                    view_Proc.InitializeView(_currentDevice.ModelName.ToString());
                PageType page =  view_Proc.GetPage("SuppliesOrdering");

                if(page.PasswordPage != null)
                {
                    if (CheckPassword(_currentDevice, page))
                        base.Show();
                }
                else
                    base.Show();
            }
            else if (!_errorMsg.Equals("canceled"))
                ErrorManager.ShowAndLogError(Int32.Parse(_errorMsg), _currentDevice.ModelName);
			
		} // Show() method

        //**********************************......\\

        #region dispose method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        //******************************...\\
        #region InitializeComponent method

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // SuppliesOrderingWebForm
            // 
            this.components = new System.ComponentModel.Container();

        }
        #endregion


        #region Private Attributes

        //****************************************\\
        //*******  PRIVATE ATTRIBUTES ************\\
        //****************************************\\


        private System.ComponentModel.IContainer components;

        private ClientDevice _currentDevice;
        private string _errorMsg;

        //*************************************\\
        //************  END ATTRIBUTES ********\\
        //*************************************\\

        #endregion


	}  // END class
    //***************************************************\\
}  // END namespace
