/*
 * Drives a Windows Forms screen that looks up one employee for a chosen store location,
 * examination type and round, then captures that employee's thumb image with an MFS100 scanner and
 * saves it to, or clears it on, a web service. Loading fills the first two dropdowns, and changing
 * either one reloads the round list. Search checks all three choices and the employee code before
 * the lookup. A successful lookup stores the record's ids in fields, shows the detail and capture
 * panels, and builds a new scanner object. The capture handlers put the image into picFinger, and
 * Save sends whatever that box holds, together with the stored ids.
 */
namespace PeldeTro.Forms
{
    using Newtonsoft.Json;
    using MANTRA;
    using PeldeTro.Class;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;


    /// <summary>
    /// Screen for a single employee's fingerprint. The flow is: pick store location, examination
    /// type and round, then look up the employee. After that, initialise the scanner, capture, and
    /// save or delete the thumb impression. Each server call has two paths chosen by
    /// Common.IsOldLordefen. The GetAPI path returns CommonDataOut with an int StatusCode and may
    /// answer 401. The GetAPIOld path returns typed results with a string StatusCode of "1" on
    /// success and has no token refresh.
    /// </summary>
    public class Capture : Form
    {
        #region Local Variable
        private Button cmdSearch;
        private Label lblEmployeeCode;
        private TextBox txtEmployeeCode;
        private ComboBox cmbRound;
        private Label lblRound;
        private ComboBox cmbExaminationType;
        private Label lblExaminationType;
        private ComboBox cmbStoreLocation;
        private Label lblStoreLocation;
        private Label lblNameValue;
        private Label lblExaminationDateValue;
        private Label lblName;
        private Label lblExaminationDate;
        private Label lblCodeValue;
        private Label lblCode;
        private Label lblFingerprintMsg;
        private Button cmdDelete;
        private GroupBox grpAddFingerprint;
        private PictureBox picFinger;
        private Button cmdUnCapture;
        private Button cmdCapture;
        private Button cmdUnINIT;
        private Button cmdINIT;
        private Button cmdSave;
        private GroupBox grpEmployeeDetails;
        /// <summary>
        /// Scanner object for the current lookup. It is null until the first successful lookup and
        /// is replaced by each later one. Every search releases it with Uninit first. The device
        /// buttons call it without a null check, so they depend on their panel staying hidden until
        /// a lookup has created it.
        /// </summary>
        private MFS100 mfs100 = null;
        private Button cmdAutoCapture;
        /// <summary>
        /// Quality and timeout are read from the application configuration once, when the form
        /// object is built. They are passed unchanged to StartCapture and AutoCapture, so a changed
        /// setting only applies to a newly created form.
        /// </summary>
        int quality = Common.checknullint(Common.GetSettingFromAppConfig("quality"));
        int timeout = Common.checknullint(Common.GetSettingFromAppConfig("timeout"));
        /// <summary>
        /// Set by the INIT button after Init has succeeded.
        /// </summary>
        DeviceInfo deviceInfo = null;
        /// <summary>
        /// Passed to the MFS100 constructor on every lookup.
        /// </summary>
        String key = "";
        TableLayoutPanel tblMain;
        GroupBox grpDeleteFingerprint;
        GroupBox grpSearch;
        /// <summary>
        /// State of the last successful lookup. Search resets it to empty strings and false, the
        /// lookup fills it from the server reply, and Save and Delete send the five id strings
        /// back. OrgId here is the value returned for the employee. The list and lookup requests
        /// send Common.OrgId instead.
        /// </summary>
        String Id = "";
        String OrgId = "";
        String ExaminationId = "";
        String SourceTypeId = "";
        String SourceId = "";
        Boolean IsSignature = false;
        Boolean IsThumbImpression = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region .ctor
        public Capture()
        {
            this.InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Runs when the form loads. The three result panels start hidden and only the dropdowns
        /// are filled. On the GetAPI path a 401 reply leads to one more call, made after
        /// GetStoreLocation has renewed the token. The result of that second call is not inspected,
        /// so any later failure shows only what GetStoreLocation itself displays.
        /// </summary>
        private async void Capture_Load(object sender, EventArgs e)
        {
            try
            {
                grpEmployeeDetails.Visible = false;
                grpDeleteFingerprint.Visible = false;
                grpAddFingerprint.Visible = false;

                // Common.IsOldLordefen chooses the service path for every call on this screen. The
                // Old path has no token renewal, so it is called exactly once.
                if (Common.IsOldLordefen)
                {
                    await GetStoreLocationOld();
                }
                else
                {
                    CommonDataOut commonDataOut = await GetStoreLocation();

                    if (commonDataOut.StatusCode == 401)
                    {
                        await GetStoreLocation();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }

        /// <summary>
        /// Closing this form disposes it and then ends the whole application through
        /// Application.Exit, not just this window.
        /// </summary>
        private void Capture_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Dispose();
                Application.Exit();
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                              ex, true);
            }
        }

        #region StoreLocation
        /// <summary>
        /// Fetches the store location and examination type lists in one request and fills both
        /// dropdowns. It returns the service envelope in one of four states. StatusCode 1 means the
        /// lists were filled. 401 means the token was renewed and the lists were left untouched.
        /// Any other server code comes back after its message has been shown. -1 with a fixed
        /// message means an exception was thrown. Callers retry only on 401.
        /// </summary>
        public async Task<CommonDataOut> GetStoreLocation()
        {
            //Variable    
            var commonDataOut = new CommonDataOut();
            try
            {
                GetAPI getAPI = new GetAPI();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetDropdownList";   //API Link
                DropDownIn obj = new DropDownIn()
                {
                    OrgId = Common.OrgId,
                    UserId = AppGlobal.Cache["UserId"].ToString(),
                    IsObsolete = false,
                };
                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                commonDataOut = await getAPI.GetCommonAPICall(apiUrl, jsonString);

                // Data is a JSON string inside the envelope. It is deserialised into DropDownOut
                // only on success and is not read for any other code.
                if (commonDataOut.StatusCode == 1)
                {
                    DropDownOut dropDownOut = JsonConvert.DeserializeObject<DropDownOut>(commonDataOut.Data);

                    // Items are added one by one rather than bound, so the list is emptied and
                    // unbound first. Index 0 is a blank entry with Value 0. The rest of the form
                    // relies on this: every check treats SelectedIndex > 0 as a real choice.
                    cmbStoreLocation.Items.Clear();
                    cmbStoreLocation.DataSource = null;
                    ComboboxItem comboboxItem = new ComboboxItem();

                    comboboxItem.Text = "";
                    comboboxItem.Value = 0;
                    this.cmbStoreLocation.Items.Add(comboboxItem);

                    // Example: two locations with Id 5 and Id 9 give the items blank (0), first
                    // (5) and second (9). Index 1 is then selected, so the first location becomes
                    // the default choice.
                    foreach (StoreLocationList single in dropDownOut.StoreLocationList)
                    {
                        comboboxItem = new ComboboxItem();
                        comboboxItem.Text = single.Title;
                        comboboxItem.Value = single.Id;
                        this.cmbStoreLocation.Items.Add(comboboxItem);
                    }

                    // Selecting index 1 raises SelectedIndexChanged, which starts GetRound. On
                    // first load the examination type list is still empty at this point, so that
                    // call sends nothing. The round request goes out when the examination type is
                    // selected below and both dropdowns hold a real choice.
                    if (cmbStoreLocation.Items.Count > 1)
                    {
                        this.cmbStoreLocation.SelectedIndex = 1;
                    }

                    // Filled the same way as the store list, with the blank entry first.
                    cmbExaminationType.Items.Clear();
                    cmbExaminationType.DataSource = null;

                    comboboxItem = new ComboboxItem();
                    comboboxItem.Text = "";
                    comboboxItem.Value = 0;
                    this.cmbExaminationType.Items.Add(comboboxItem);

                    foreach (MainTypeList single in dropDownOut.MainTypeList)
                    {
                        comboboxItem = new ComboboxItem();
                        comboboxItem.Text = single.Title;
                        comboboxItem.Value = single.Id;
                        this.cmbExaminationType.Items.Add(comboboxItem);
                    }

                    // Choosing the first real examination type raises its change handler, which
                    // loads the rounds for the store location selected above.
                    if (cmbExaminationType.Items.Count > 1)
                    {
                        this.cmbExaminationType.SelectedIndex = 1;
                    }
                }
                else if (commonDataOut.StatusCode == 401)
                {
                    // The key is renewed and commonDataOut keeps the 401, so the caller sees it
                    // and requests the list once more.
                    await getAPI.GetToken();
                }
                else
                {
                    // Any other status shows the server's message. The envelope is returned with
                    // that code, and callers act only on 401.
                    MessageBox.Show(commonDataOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into StatusCode -1, which callers treat as
                // neither success nor 401. This covers a failed deserialisation, or a reply whose
                // list is missing so that the foreach throws.
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                 ex, true);
                commonDataOut.StatusCode = -1;
                commonDataOut.StatusMessage = "Request failure, please contact to system administrator.";
                return commonDataOut;
            }
            return commonDataOut;
        }
        /// <summary>
        /// GetAPIOld variant of GetStoreLocation. The typed DropDownOut carries its own string
        /// status, and success is the text "1". It returns nothing and shows the server message on
        /// any other status. There is no token renewal or retry, and exceptions are only logged.
        /// </summary>
        public async Task GetStoreLocationOld()
        {
            try
            {
                GetAPIOld getAPI = new GetAPIOld();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetDropdownList";   //API Link
                DropDownIn obj = new DropDownIn()
                {
                    OrgId = Common.OrgId,
                    UserId = AppGlobal.Cache["UserId"].ToString(),
                    IsObsolete = false,
                };
                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                // The reply is already typed, so there is no separate deserialise step. The
                // filling below mirrors GetStoreLocation, including the default selection at index
                // 1 and the change events that selection raises.
                DropDownOut dropDownOut = await getAPI.GetDropDownAPICall(apiUrl, jsonString);
                if (dropDownOut.StatusCode == "1")
                {
                    cmbStoreLocation.Items.Clear();
                    cmbStoreLocation.DataSource = null;
                    ComboboxItem comboboxItem = new ComboboxItem();
                    comboboxItem.Text = "";
                    comboboxItem.Value = 0;
                    this.cmbStoreLocation.Items.Add(comboboxItem);

                    foreach (StoreLocationList single in dropDownOut.StoreLocationList)
                    {
                        comboboxItem = new ComboboxItem();
                        comboboxItem.Text = single.Title;
                        comboboxItem.Value = single.Id;
                        this.cmbStoreLocation.Items.Add(comboboxItem);
                    }

                    if (cmbStoreLocation.Items.Count > 1)
                    {
                        this.cmbStoreLocation.SelectedIndex = 1;
                    }

                    cmbExaminationType.Items.Clear();
                    cmbExaminationType.DataSource = null;

                    comboboxItem = new ComboboxItem();
                    comboboxItem.Text = "";
                    comboboxItem.Value = 0;
                    this.cmbExaminationType.Items.Add(comboboxItem);

                    foreach (MainTypeList single in dropDownOut.MainTypeList)
                    {
                        comboboxItem = new ComboboxItem();
                        comboboxItem.Text = single.Title;
                        comboboxItem.Value = single.Id;
                        this.cmbExaminationType.Items.Add(comboboxItem);
                    }

                    if (cmbExaminationType.Items.Count > 1)
                    {
                        this.cmbExaminationType.SelectedIndex = 1;
                    }
                }
                else
                {
                    MessageBox.Show(dropDownOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }
        #endregion

        #region StoreLocation change 
        /// <summary>
        /// The round list depends on both the store location and the examination type, so a change
        /// to either one reloads it. This handler also fires when the list-filling code sets
        /// SelectedIndex.
        /// </summary>
        private async void cmbStoreLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Common.IsOldLordefen)
                {
                    await GetRoundOld();
                }
                else
                {
                    CommonDataOut commonDataOut = await GetRound();

                    if (commonDataOut.StatusCode == 401)
                    {
                        await GetRound();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }
        #endregion

        #region Examination Type change 
        /// <summary>
        /// Same handling as the store location change. Each change sends a new round request once
        /// both dropdowns hold a real choice.
        /// </summary>
        private async void cmbExaminationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Common.IsOldLordefen)
                {
                    await GetRoundOld();
                }
                else
                {
                    CommonDataOut commonDataOut = await GetRound();

                    if (commonDataOut.StatusCode == 401)
                    {
                        await GetRound();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }
        #endregion

        #region Round
        /// <summary>
        /// Fetches the rounds for the selected store location and examination type. It fills
        /// cmbRound with the blank entry first and selects the first real round. If either dropdown
        /// is on its blank entry or is empty, no request is made, cmbRound keeps its previous
        /// items, and the new, untouched envelope is returned. Return codes are as in
        /// GetStoreLocation.
        /// </summary>
        public async Task<CommonDataOut> GetRound()
        {
            //Variable    
            var commonDataOut = new CommonDataOut();
            try
            {
                if (this.cmbStoreLocation.SelectedIndex > 0 && this.cmbExaminationType.SelectedIndex > 0)
                {
                    GetAPI getAPI = new GetAPI();    //Calling API Class
                    String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetRoundList";   //API Link
                    // Each id is sent as the string form of the selected item's Value, as it was
                    // stored when the dropdown was filled.
                    RoundIn obj = new RoundIn()
                    {
                        OrgId = Common.OrgId,
                        StoreLocationId = ((ComboboxItem)this.cmbStoreLocation.SelectedItem).Value.ToString(),
                        MainTypeId = ((ComboboxItem)this.cmbExaminationType.SelectedItem).Value.ToString(),
                        IsObsolete = false,
                    };
                    String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                    commonDataOut = await getAPI.GetCommonAPICall(apiUrl, jsonString);

                    if (commonDataOut.StatusCode == 1)
                    {
                        RoundOut roundOut = JsonConvert.DeserializeObject<RoundOut>(commonDataOut.Data);

                        // cmbRound has no change handler, so filling and selecting it triggers
                        // nothing further. Its choice is read only when Search builds the lookup
                        // request.
                        cmbRound.Items.Clear();
                        cmbRound.DataSource = null;
                        ComboboxItem comboboxItem = new ComboboxItem();
                        comboboxItem.Text = "";
                        comboboxItem.Value = 0;
                        this.cmbRound.Items.Add(comboboxItem);

                        foreach (RoundList single in roundOut.RoundList)
                        {
                            comboboxItem = new ComboboxItem();
                            comboboxItem.Text = single.Title;
                            comboboxItem.Value = single.Id;
                            this.cmbRound.Items.Add(comboboxItem);
                        }

                        if (cmbRound.Items.Count > 1)
                        {
                            this.cmbRound.SelectedIndex = 1;
                        }
                    }
                    else if (commonDataOut.StatusCode == 401)
                    {
                        // Same token handling as in GetStoreLocation. The caller sees the 401
                        // and retries once.
                        await getAPI.GetToken();
                    }
                    else
                    {
                        MessageBox.Show(commonDataOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                 ex, true);
                commonDataOut.StatusCode = -1;
                commonDataOut.StatusMessage = "Request failure, please contact to system administrator.";
                return commonDataOut;
            }
            return commonDataOut;
        }

        /// <summary>
        /// GetAPIOld variant of GetRound, with the same guard and the same filling. Success is the
        /// status text "1", the server message is shown otherwise, and there is no token renewal.
        /// </summary>
        public async Task GetRoundOld()
        {
            try
            {
                if (this.cmbStoreLocation.SelectedIndex > 0 && this.cmbExaminationType.SelectedIndex > 0)
                {
                    GetAPIOld getAPI = new GetAPIOld();    //Calling API Class
                    String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetRoundList";   //API Link
                    RoundIn obj = new RoundIn()
                    {
                        OrgId = Common.OrgId,
                        StoreLocationId = ((ComboboxItem)this.cmbStoreLocation.SelectedItem).Value.ToString(),
                        MainTypeId = ((ComboboxItem)this.cmbExaminationType.SelectedItem).Value.ToString(),
                        IsObsolete = false,
                    };
                    String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                    RoundOut roundOut = await getAPI.GetRoundAPICall(apiUrl, jsonString);
                    if (roundOut.StatusCode == "1")
                    {
                        cmbRound.Items.Clear();
                        cmbRound.DataSource = null;
                        ComboboxItem comboboxItem = new ComboboxItem();
                        comboboxItem.Text = "";
                        comboboxItem.Value = 0;
                        this.cmbRound.Items.Add(comboboxItem);

                        foreach (RoundList single in roundOut.RoundList)
                        {
                            comboboxItem = new ComboboxItem();
                            comboboxItem.Text = single.Title;
                            comboboxItem.Value = single.Id;
                            this.cmbRound.Items.Add(comboboxItem);
                        }

                        if (cmbRound.Items.Count > 1)
                        {
                            this.cmbRound.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        MessageBox.Show(roundOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// First tears down everything left from the previous lookup. Then it checks the four
        /// inputs in order, stops at the first missing one and moves focus to it. Only after that
        /// does it call the lookup for the active service path, retrying once on 401 after the
        /// token renewal inside GetEmployeeBiometricDetails.
        /// </summary>
        private async void cmdSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the record state here means a rejected or failed lookup leaves no ids
                // from the previous employee behind.
                Id = "";
                OrgId = "";
                ExaminationId = "";
                SourceTypeId = "";
                SourceId = "";
                IsSignature = false;
                IsThumbImpression = false;

                // The panels are hidden until a lookup succeeds. This keeps the device buttons out
                // of reach until a lookup has created the scanner. The previous lookup's scanner is
                // detached and released, so that a capture still running cannot end on this screen.
                if (mfs100 != null)
                {
                    mfs100.OnPreview -= OnPreview;
                    mfs100.OnCaptureCompleted -= OnCaptureCompleted;
                    mfs100.Uninit();
                }
                // The field still points at the released scanner until a later lookup succeeds and
                // replaces it. A failed lookup leaves it like that, with the panels hidden.
                picFinger.Image = null;
                grpEmployeeDetails.Visible = false;
                grpDeleteFingerprint.Visible = false;
                grpAddFingerprint.Visible = false;

                // SelectedIndex <= 0 covers both the blank entry at index 0 and an empty list at
                // -1.
                if (this.cmbStoreLocation.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please Select Store Location !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbStoreLocation.Focus();
                    return;
                }
                else if (this.cmbExaminationType.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please Select Examination Type !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbExaminationType.Focus();
                    return;
                }
                else if (this.cmbRound.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please Select Round !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbRound.Focus();
                    return;
                }
                else if (Common.checknullstring(txtEmployeeCode.Text) == "")
                {
                    MessageBox.Show("Please Enter Employee Code !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeCode.Focus();
                    return;
                }

                if (Common.IsOldLordefen)
                {
                    await GetEmployeeBiometricDetailsOld();
                }
                else
                {
                    // A retried lookup starts from the same cleared state, because an attempt that
                    // got 401 shows no panels and builds no scanner.
                    CommonDataOut commonDataOut = await GetEmployeeBiometricDetails();

                    if (commonDataOut.StatusCode == 401)
                    {
                        await GetEmployeeBiometricDetails();
                    }
                }

            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }
        #endregion

        #region Get Employee Biometric Details
        /// <summary>
        /// Looks up the employee for the chosen store, type, round and trimmed code. A reply counts
        /// as a match only when it has a non-empty employee code and a non-zero OrgId. A match
        /// fills the labels and record fields, shows the panels and creates a new scanner. A reply
        /// with StatusCode 1 but no match shows a prompt and keeps the panels hidden. Return codes
        /// follow GetStoreLocation.
        /// </summary>
        public async Task<CommonDataOut> GetEmployeeBiometricDetails()
        {
            //Variable    
            var commonDataOut = new CommonDataOut();
            try
            {
                GetAPI getAPI = new GetAPI();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetEmployeeBiometricDetails";   //API Link
                EmployeeDetailsIn obj = new EmployeeDetailsIn()
                {
                    OrgId = Common.OrgId,
                    StoreLocationId = ((ComboboxItem)this.cmbStoreLocation.SelectedItem).Value.ToString(),
                    MainTypeId = ((ComboboxItem)this.cmbExaminationType.SelectedItem).Value.ToString(),
                    SetupId = ((ComboboxItem)this.cmbRound.SelectedItem).Value.ToString(),
                    EmployeeCode = txtEmployeeCode.Text.Trim()
                };
                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                commonDataOut = await getAPI.GetCommonAPICall(apiUrl, jsonString);

                if (commonDataOut.StatusCode == 1)
                {
                    // A reply without EmployeeBiometricDetails makes the checks below throw, and
                    // the catch turns that into -1.
                    EmployeeDetailsOut employeeDetailsOut = JsonConvert.DeserializeObject<EmployeeDetailsOut>(commonDataOut.Data);

                    if (Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.EmployeeCode) != ""
                        && Common.checknullint(employeeDetailsOut.EmployeeBiometricDetails.OrgId) != 0)
                    {
                        grpEmployeeDetails.Visible = true;
                        grpAddFingerprint.Visible = true;

                        lblCodeValue.Text = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.EmployeeCode);
                        lblNameValue.Text = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.EmployeeName);

                        // The server date is read with en-US rules (month first) and shown day
                        // first. For example, "03/04/2024 00:00:00" is read as 4 March and shown
                        // as 04-03-2024. An empty or unparseable value leaves the date blank, and
                        // the lookup goes on.
                        DateTime dateTime;
                        lblExaminationDateValue.Text = System.DateTime.TryParse(Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.ExaminationDate),
                           new System.Globalization.CultureInfo("en-US", true), System.Globalization.DateTimeStyles.None, out dateTime) ? dateTime.ToString("dd-MM-yyyy") : "";

                        // These ids are kept as strings and sent back unchanged in CaptureIn by
                        // Save and Delete. Nothing on the form edits them in between.
                        Id = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.Id);
                        OrgId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.OrgId);
                        ExaminationId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.ExaminationId);
                        SourceTypeId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.SourceTypeId);
                        SourceId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.SourceId);
                        IsSignature = employeeDetailsOut.EmployeeBiometricDetails.IsSignature;
                        IsThumbImpression = employeeDetailsOut.EmployeeBiometricDetails.IsThumbImpression;

                        // The delete panel appears only when the server reports a stored thumb
                        // impression. The add panel appears for every match, so Save is offered
                        // even when an impression is already stored.
                        if (employeeDetailsOut.EmployeeBiometricDetails.IsThumbImpression)
                        {
                            grpDeleteFingerprint.Visible = true;
                        }
                        else
                        {
                            grpDeleteFingerprint.Visible = false;
                        }

                        // OnCaptureCompleted and Auto Capture set picFinger.Image from threads
                        // other than the UI thread. Turning this check off stops WinForms
                        // from throwing InvalidOperationException on those cross-thread calls. The
                        // setting is process-wide, so it affects every control in the application,
                        // not just this form.
                        Control.CheckForIllegalCrossThreadCalls = false;
                        // A new scanner object is built for each match, and both callbacks are
                        // attached before anything else uses it. Init is called only by the INIT
                        // button.
                        mfs100 = new MFS100(key);
                        mfs100.OnPreview += OnPreview;
                        mfs100.OnCaptureCompleted += OnCaptureCompleted;

                        // The connection check only decides which message is shown. The panels
                        // stay visible and the scanner stays assigned even when no device is
                        // connected.
                        if (mfs100.IsConnected())
                        {
                            MessageBox.Show("Biomatrics Device Connected !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Biomatrics Device not Connected !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Proper Data !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grpEmployeeDetails.Visible = false;
                        grpDeleteFingerprint.Visible = false;
                        grpAddFingerprint.Visible = false;
                    }
                }
                else if (commonDataOut.StatusCode == 401)
                {
                    // Same token handling as in GetStoreLocation. The caller sees the 401 and
                    // retries once.
                    await getAPI.GetToken();
                }
                else
                {
                    MessageBox.Show(commonDataOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                 ex, true);
                commonDataOut.StatusCode = -1;
                commonDataOut.StatusMessage = "Request failure, please contact to system administrator.";
                return commonDataOut;
            }
            return commonDataOut;
        }
        /// <summary>
        /// GetAPIOld variant of the lookup. It uses the same match rule and sets the same labels,
        /// fields, panels and scanner. Success is the status text "1". Any other status shows the
        /// server message, with no token renewal or retry.
        /// </summary>
        public async Task GetEmployeeBiometricDetailsOld()
        {
            try
            {
                GetAPIOld getAPI = new GetAPIOld();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetEmployeeBiometricDetails";   //API Link
                EmployeeDetailsIn obj = new EmployeeDetailsIn()
                {
                    OrgId = Common.OrgId,
                    StoreLocationId = ((ComboboxItem)this.cmbStoreLocation.SelectedItem).Value.ToString(),
                    MainTypeId = ((ComboboxItem)this.cmbExaminationType.SelectedItem).Value.ToString(),
                    SetupId = ((ComboboxItem)this.cmbRound.SelectedItem).Value.ToString(),
                    EmployeeCode = txtEmployeeCode.Text.Trim()
                };

                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                EmployeeDetailsOut employeeDetailsOut = await getAPI.GetBiomatrixAPICall(apiUrl, jsonString);

                if (employeeDetailsOut.StatusCode == "1")
                {
                    if (Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.EmployeeCode) != ""
                        && Common.checknullint(employeeDetailsOut.EmployeeBiometricDetails.OrgId) != 0)
                    {
                        grpEmployeeDetails.Visible = true;
                        grpAddFingerprint.Visible = true;

                        lblCodeValue.Text = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.EmployeeCode);
                        lblNameValue.Text = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.EmployeeName);

                        DateTime dateTime;
                        lblExaminationDateValue.Text = System.DateTime.TryParse(Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.ExaminationDate),
                           new System.Globalization.CultureInfo("en-US", true), System.Globalization.DateTimeStyles.None, out dateTime) ? dateTime.ToString("dd-MM-yyyy") : "";

                        Id = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.Id);
                        OrgId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.OrgId);
                        ExaminationId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.ExaminationId);
                        SourceTypeId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.SourceTypeId);
                        SourceId = Common.checknullstring(employeeDetailsOut.EmployeeBiometricDetails.SourceId);
                        IsSignature = employeeDetailsOut.EmployeeBiometricDetails.IsSignature;
                        IsThumbImpression = employeeDetailsOut.EmployeeBiometricDetails.IsThumbImpression;

                        if (employeeDetailsOut.EmployeeBiometricDetails.IsThumbImpression)
                        {
                            grpDeleteFingerprint.Visible = true;
                        }
                        else
                        {
                            grpDeleteFingerprint.Visible = false;
                        }

                        // Same process-wide switch and scanner setup as in
                        // GetEmployeeBiometricDetails.
                        Control.CheckForIllegalCrossThreadCalls = false;
                        mfs100 = new MFS100(key);
                        mfs100.OnPreview += OnPreview;
                        mfs100.OnCaptureCompleted += OnCaptureCompleted;

                        if (mfs100.IsConnected())
                        {
                            MessageBox.Show("Biomatrics Device Connected !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Biomatrics Device not Connected !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Proper Data !!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grpEmployeeDetails.Visible = false;
                        grpDeleteFingerprint.Visible = false;
                        grpAddFingerprint.Visible = false;
                    }
                }
                else
                {
                    MessageBox.Show(employeeDetailsOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }

        #endregion

        #region Biomatrix Methods
        // Initialize device
        private void cmdINIT_Click(object sender, EventArgs e)
        {
            // Init returns 0 on success and an error code otherwise. GetErrorMsg turns either
            // value into text, so success also shows a message from it. Device details are read
            // into deviceInfo only after Init has succeeded.
            try
            {
                int ret = mfs100.Init();
                if (ret != 0)
                {
                    MessageBox.Show(mfs100.GetErrorMsg(ret), Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    deviceInfo = mfs100.GetDeviceInfo();
                    if (deviceInfo != null)
                    {
                        string txt = "SERIAL NO.: " + deviceInfo.SerialNo + "     MAKE: " + deviceInfo.Make + "     MODEL: " + deviceInfo.Model + "\nWIDTH: " + deviceInfo.Width.ToString() + "     HEIGHT: " + deviceInfo.Height.ToString() + "     CERT: " + mfs100.GetCertification();
                    }
                    MessageBox.Show(mfs100.GetErrorMsg(ret), Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
            finally
            {
                // Every device handler forces a garbage collection in its finally block, whether
                // or not the device call succeeded.
                GC.Collect();
            }
        }
        // Uninitialize device
        private void cmdUnINIT_Click(object sender, EventArgs e)
        {
            try
            {
                // The result code, zero or not, is shown as an information message.
                int ret = mfs100.Uninit();
                MessageBox.Show(mfs100.GetErrorMsg(ret), Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
            finally
            {
                GC.Collect();
            }
        }
        // start capture operation
        private void cmdCapture_Click(object sender, EventArgs e)
        {
            try
            {
                // The box is cleared first so that this capture's frames and final image replace
                // the previous picture. A zero return shows nothing here. The frames and the
                // result reach the form through OnPreview and OnCaptureCompleted, which were
                // attached at lookup.
                picFinger.Image = null;

                int ret = mfs100.StartCapture(quality, timeout, true);
                if (ret != 0)
                {
                    MessageBox.Show(mfs100.GetErrorMsg(ret), Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
            finally
            {
                GC.Collect();
            }
        }
        // Stop capture 
        private void cmdUnCapture_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops a capture started by the Capture button. The returned code is shown as
                // text whatever its value.
                int ret = mfs100.StopCapture();
                MessageBox.Show(mfs100.GetErrorMsg(ret), Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
            finally
            {
                GC.Collect();
            }
        }
        // Callback of fingerprint capture
        private void OnCaptureCompleted(bool status, int errorCode, string errorMsg, FingerData fingerprintData)
        {
            // Called by the scanner when a capture started with StartCapture ends. On success the
            // final image replaces the preview in picFinger, and Save later encodes and sends that
            // image. On failure the scanner's code and message are shown and picFinger is left as
            // it is.
            try
            {
                if (status)
                {
                    picFinger.Image = fingerprintData.FingerImage;
                    picFinger.Refresh();

                    string info = "Quality: " + fingerprintData.Quality.ToString() + "     Nfiq: " + fingerprintData.Nfiq.ToString() + "     Bpp: " + fingerprintData.Bpp.ToString() + "     GrayScale:" + fingerprintData.GrayScale.ToString() + "\nW(in):" + fingerprintData.InWidth.ToString() + "     H(in):" + fingerprintData.InHeight.ToString() + "     area(in):" + fingerprintData.InArea.ToString() + "     Dpi/Ppi:" + fingerprintData.Resolution.ToString() + "     Compress Ratio:" + fingerprintData.WSQCompressRatio.ToString() + "     WSQ Info:" + fingerprintData.WSQInfo.ToString();

                    MessageBox.Show("Fingerprint Capture Success. !!!", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed: error: " + errorCode.ToString() + " (" + errorMsg + ")", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
            finally
            {
                GC.Collect();
            }
        }
        // Update fingerprint to preview box
        private void OnPreview(FingerData fingerprintData)
        {
            // Each preview frame is set on the UI thread, in the order the frames arrive. Any
            // exception there is swallowed, so a bad frame only skips that frame.
            picFinger.BeginInvoke((MethodInvoker)delegate ()
            {
                try
                {
                    // A null frame is skipped, so the previous frame stays on screen.
                    if (fingerprintData != null)
                    {
                        picFinger.Image = fingerprintData.FingerImage;
                        picFinger.Refresh();
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        #endregion

        #region DeleteFingerPrint
        /// <summary>
        /// Clears the stored thumb impression for the looked-up record. On the GetAPI path a 401 is
        /// retried once, and the success message is shown only for StatusCode 1. Other server codes
        /// were already shown inside DeleteFingerPrint, and -1 adds nothing beyond what ErrorLog
        /// does.
        /// </summary>
        private async void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (Common.IsOldLordefen)
                {
                    await DeleteFingerPrintOld();
                }
                else
                {
                    CommonDataOut commonDataOut = await DeleteFingerPrint();

                    if (commonDataOut.StatusCode == 401)
                    {
                        commonDataOut = await DeleteFingerPrint();
                    }
                    // After a retry this checks the second result, so a 401 on both attempts shows
                    // no message here.
                    if (commonDataOut.StatusCode == 1)
                    {
                        MessageBox.Show(commonDataOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }

        #region DeleteFingerPrint Method

        /// <summary>
        /// Deletion uses the same AddEmployeeBiometricDetails endpoint as Save. It sends the record
        /// ids from the lookup, sets the thumb flag and passes an empty thumb string, while the
        /// signature fields stay off and empty. Return codes follow GetStoreLocation, and the
        /// caller shows the envelope's message on success.
        /// </summary>
        public async Task<CommonDataOut> DeleteFingerPrint()
        {
            //Variable    
            var commonDataOut = new CommonDataOut();
            try
            {
                GetAPI getAPI = new GetAPI();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/AddEmployeeBiometricDetails";   //API Link
                CaptureIn obj = new CaptureIn()
                {
                    OrgId = Common.checknullstring(OrgId),
                    Id = Common.checknullstring(Id),
                    SourceId = Common.checknullstring(SourceId),
                    SourceTypeId = Common.checknullstring(SourceTypeId),
                    ExaminationId = Common.checknullstring(ExaminationId),
                    IsEmpSignature = false,
                    EmpSignature = "",
                    IsEmpThumbImpression = true,
                    EmpThumbImpression = "",
                };
                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                commonDataOut = await getAPI.GetCommonAPICall(apiUrl, jsonString);

                // Success does not change the panels or IsThumbImpression. The screen shows the
                // new state only after the next search.
                if (commonDataOut.StatusCode == 1)
                {
                    CaptureOut captureOut = JsonConvert.DeserializeObject<CaptureOut>(commonDataOut.Data);
                }
                else if (commonDataOut.StatusCode == 401)
                {
                    // Same token handling as in GetStoreLocation. The caller sees the 401 and
                    // retries once.
                    await getAPI.GetToken();
                }
                else
                {
                    MessageBox.Show(commonDataOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                 ex, true);
                commonDataOut.StatusCode = -1;
                commonDataOut.StatusMessage = "Request failure, please contact to system administrator.";
                return commonDataOut;
            }
            return commonDataOut;
        }
        /// <summary>
        /// GetAPIOld variant of DeleteFingerPrint with the same request body. The server message is
        /// shown as information on "1" and as an error otherwise.
        /// </summary>
        public async Task DeleteFingerPrintOld()
        {
            try
            {
                GetAPIOld getAPI = new GetAPIOld();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/AddEmployeeBiometricDetails";   //API Link
                CaptureIn obj = new CaptureIn()
                {
                    OrgId = Common.checknullstring(OrgId),
                    Id = Common.checknullstring(Id),
                    SourceId = Common.checknullstring(SourceId),
                    SourceTypeId = Common.checknullstring(SourceTypeId),
                    ExaminationId = Common.checknullstring(ExaminationId),
                    IsEmpSignature = false,
                    EmpSignature = "",
                    IsEmpThumbImpression = true,
                    EmpThumbImpression = "",
                };

                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                CaptureOut captureOut = await getAPI.AddDeleteAPICall(apiUrl, jsonString);

                if (captureOut.StatusCode == "1")
                {
                    MessageBox.Show(captureOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(captureOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }

        #endregion

        #endregion

        #region Save 
        /// <summary>
        /// Sends the image in picFinger for the looked-up record. Retry and message handling match
        /// the Delete button: one retry on 401, and a success message only for StatusCode 1.
        /// </summary>
        private async void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (Common.IsOldLordefen)
                {
                    await AddFingerPrintOld();
                }
                else
                {
                    CommonDataOut commonDataOut = await AddFingerPrint();

                    if (commonDataOut.StatusCode == 401)
                    {
                        commonDataOut = await AddFingerPrint();
                    }
                    if (commonDataOut.StatusCode == 1)
                    {
                        MessageBox.Show(commonDataOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }
        #region AddFingerPrint Method
        /// <summary>
        /// Builds the same request as DeleteFingerPrint, but sets the thumb to the current
        /// picFinger image, turned by Common.ImageToBase64 into a Base64 JPEG string. Whatever the
        /// box shows when Save is pressed is what gets sent. The capture should therefore have
        /// finished, with no later frame or search replacing the image, and a new search clears the
        /// box. Return codes follow GetStoreLocation.
        /// </summary>
        public async Task<CommonDataOut> AddFingerPrint()
        {
            //Variable    
            var commonDataOut = new CommonDataOut();
            try
            {
                GetAPI getAPI = new GetAPI();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/AddEmployeeBiometricDetails";   //API Link
                CaptureIn obj = new CaptureIn()
                {
                    OrgId = Common.checknullstring(OrgId),
                    Id = Common.checknullstring(Id),
                    SourceId = Common.checknullstring(SourceId),
                    SourceTypeId = Common.checknullstring(SourceTypeId),
                    ExaminationId = Common.checknullstring(ExaminationId),
                    IsEmpSignature = false,
                    EmpSignature = "",
                    IsEmpThumbImpression = true,
                    EmpThumbImpression = Common.checknullstring(Common.ImageToBase64(picFinger.Image, System.Drawing.Imaging.ImageFormat.Jpeg)),
                };
                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                commonDataOut = await getAPI.GetCommonAPICall(apiUrl, jsonString);

                if (commonDataOut.StatusCode == 1)
                {
                    CaptureOut captureOut = JsonConvert.DeserializeObject<CaptureOut>(commonDataOut.Data);
                }
                else if (commonDataOut.StatusCode == 401)
                {
                    // Same token handling as in GetStoreLocation. The caller sees the 401 and
                    // retries once.
                    await getAPI.GetToken();
                }
                else
                {
                    MessageBox.Show(commonDataOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                 ex, true);
                commonDataOut.StatusCode = -1;
                commonDataOut.StatusMessage = "Request failure, please contact to system administrator.";
                return commonDataOut;
            }
            return commonDataOut;
        }
        /// <summary>
        /// GetAPIOld variant of AddFingerPrint with the same request body. The server message is
        /// shown as information on "1" and as an error otherwise.
        /// </summary>
        public async Task AddFingerPrintOld()
        {
            try
            {
                GetAPIOld getAPI = new GetAPIOld();    //Calling API Class
                String apiUrl = Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/AddEmployeeBiometricDetails";   //API Link
                CaptureIn obj = new CaptureIn()
                {
                    OrgId = Common.checknullstring(OrgId),
                    Id = Common.checknullstring(Id),
                    SourceId = Common.checknullstring(SourceId),
                    SourceTypeId = Common.checknullstring(SourceTypeId),
                    ExaminationId = Common.checknullstring(ExaminationId),
                    IsEmpSignature = false,
                    EmpSignature = "",
                    IsEmpThumbImpression = true,
                    EmpThumbImpression = Common.checknullstring(Common.ImageToBase64(picFinger.Image, System.Drawing.Imaging.ImageFormat.Jpeg)),
                };

                String jsonString = JsonConvert.SerializeObject(obj);  //input serializeobject

                CaptureOut captureOut = await getAPI.AddDeleteAPICall(apiUrl, jsonString);

                if (captureOut.StatusCode == "1")
                {
                    MessageBox.Show(captureOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(captureOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
            }
        }
        #endregion

        #endregion

        #region Auto Capture
        /// <summary>
        /// Runs the AutoCapture call, which returns its image through a ref argument, on a new
        /// thread so the form stays responsive while it waits. It uses the configured quality and
        /// timeout. The button is hidden in the designer, so this path runs only if code makes the
        /// button visible.
        /// </summary>
        private void cmdAutoCapture_Click(object sender, EventArgs e)
        {
            picFinger.Image = null;

            // The thread is created with default settings, which makes it a foreground thread. It
            // keeps the process running until AutoCapture returns, even after the form has closed.
            Thread th = new Thread(delegate ()
            {
                try
                {
                    FingerData CaptureFingerData = null;
                    picFinger.Image = null;
                    // AutoCapture fills CaptureFingerData through ref and returns 0 on success.
                    // The image is then set directly from this worker thread, which depends on the
                    // lookup having turned off the cross-thread check. The message boxes are also
                    // shown from this thread.
                    int ret = mfs100.AutoCapture(ref CaptureFingerData, quality, timeout, true);
                    if (ret != 0)
                    {
                        MessageBox.Show(mfs100.GetErrorMsg(ret), Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        picFinger.Image = CaptureFingerData.FingerImage;
                        string info = "Quality: " + CaptureFingerData.Quality.ToString() + "     Nfiq: " + CaptureFingerData.Nfiq.ToString() + "     Bpp: " + CaptureFingerData.Bpp.ToString() + "     GrayScale:" + CaptureFingerData.GrayScale.ToString() + "\nW(in):" + CaptureFingerData.InWidth.ToString() + "     H(in):" + CaptureFingerData.InHeight.ToString() + "     area(in):" + CaptureFingerData.InArea.ToString() + "     Dpi/Ppi:" + CaptureFingerData.Resolution.ToString() + "     Compress Ratio:" + CaptureFingerData.WSQCompressRatio.ToString() + "     WSQ Info:" + CaptureFingerData.WSQInfo.ToString();

                        MessageBox.Show("Capture Successfully", Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Common.ErrorLog(Name, MethodBase.GetCurrentMethod().ToString(),
                                             ex, true);
                }
                finally
                {
                    GC.Collect();
                }
            });
            th.Start();
        }
        #endregion

        /// <summary>
        /// Reached through Dispose() in Capture_FormClosing as well as through normal disposal. It
        /// disposes the designer's component container, then lets the base class dispose the form
        /// and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout as a one-column table. Its rows hold, from top to bottom, the search
        /// group, the employee details, the delete group and the add group, with a fifth row left
        /// empty. It attaches Load, FormClosing, Search, both filter-change handlers and the
        /// device, save and delete buttons. cmbRound gets no change handler, and Auto Capture
        /// starts hidden. Images and the icon come from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Capture));
            this.cmdSearch = new System.Windows.Forms.Button();
            this.lblEmployeeCode = new System.Windows.Forms.Label();
            this.txtEmployeeCode = new System.Windows.Forms.TextBox();
            this.cmbRound = new System.Windows.Forms.ComboBox();
            this.lblRound = new System.Windows.Forms.Label();
            this.cmbExaminationType = new System.Windows.Forms.ComboBox();
            this.lblExaminationType = new System.Windows.Forms.Label();
            this.cmbStoreLocation = new System.Windows.Forms.ComboBox();
            this.lblStoreLocation = new System.Windows.Forms.Label();
            this.grpEmployeeDetails = new System.Windows.Forms.GroupBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblCodeValue = new System.Windows.Forms.Label();
            this.lblExaminationDate = new System.Windows.Forms.Label();
            this.lblNameValue = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblExaminationDateValue = new System.Windows.Forms.Label();
            this.grpAddFingerprint = new System.Windows.Forms.GroupBox();
            this.cmdAutoCapture = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdUnCapture = new System.Windows.Forms.Button();
            this.cmdCapture = new System.Windows.Forms.Button();
            this.cmdUnINIT = new System.Windows.Forms.Button();
            this.cmdINIT = new System.Windows.Forms.Button();
            this.picFinger = new System.Windows.Forms.PictureBox();
            this.lblFingerprintMsg = new System.Windows.Forms.Label();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.grpDeleteFingerprint = new System.Windows.Forms.GroupBox();
            this.grpEmployeeDetails.SuspendLayout();
            this.grpAddFingerprint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger)).BeginInit();
            this.tblMain.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.grpDeleteFingerprint.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdSearch
            // 
            this.cmdSearch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSearch.Image = ((System.Drawing.Image)(resources.GetObject("cmdSearch.Image")));
            this.cmdSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSearch.Location = new System.Drawing.Point(804, 56);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(83, 32);
            this.cmdSearch.TabIndex = 8;
            this.cmdSearch.Tag = "";
            this.cmdSearch.Text = "Search";
            this.cmdSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSearch.UseVisualStyleBackColor = true;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // lblEmployeeCode
            // 
            this.lblEmployeeCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeCode.Location = new System.Drawing.Point(613, 37);
            this.lblEmployeeCode.Name = "lblEmployeeCode";
            this.lblEmployeeCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblEmployeeCode.Size = new System.Drawing.Size(180, 18);
            this.lblEmployeeCode.TabIndex = 6;
            this.lblEmployeeCode.Tag = "3";
            this.lblEmployeeCode.Text = "Employee Code";
            this.lblEmployeeCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmployeeCode
            // 
            this.txtEmployeeCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeCode.Location = new System.Drawing.Point(613, 61);
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new System.Drawing.Size(180, 22);
            this.txtEmployeeCode.TabIndex = 7;
            this.txtEmployeeCode.Tag = "";
            // 
            // cmbRound
            // 
            this.cmbRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRound.FormattingEnabled = true;
            this.cmbRound.Location = new System.Drawing.Point(421, 61);
            this.cmbRound.Name = "cmbRound";
            this.cmbRound.Size = new System.Drawing.Size(180, 22);
            this.cmbRound.TabIndex = 5;
            this.cmbRound.Tag = "3";
            // 
            // lblRound
            // 
            this.lblRound.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRound.Location = new System.Drawing.Point(421, 37);
            this.lblRound.Name = "lblRound";
            this.lblRound.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblRound.Size = new System.Drawing.Size(180, 18);
            this.lblRound.TabIndex = 4;
            this.lblRound.Tag = "3";
            this.lblRound.Text = "Round";
            this.lblRound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbExaminationType
            // 
            this.cmbExaminationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExaminationType.FormattingEnabled = true;
            this.cmbExaminationType.Location = new System.Drawing.Point(229, 61);
            this.cmbExaminationType.Name = "cmbExaminationType";
            this.cmbExaminationType.Size = new System.Drawing.Size(180, 22);
            this.cmbExaminationType.TabIndex = 3;
            this.cmbExaminationType.Tag = "3";
            this.cmbExaminationType.SelectedIndexChanged += new System.EventHandler(this.cmbExaminationType_SelectedIndexChanged);
            // 
            // lblExaminationType
            // 
            this.lblExaminationType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExaminationType.Location = new System.Drawing.Point(229, 37);
            this.lblExaminationType.Name = "lblExaminationType";
            this.lblExaminationType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblExaminationType.Size = new System.Drawing.Size(180, 18);
            this.lblExaminationType.TabIndex = 2;
            this.lblExaminationType.Tag = "3";
            this.lblExaminationType.Text = "Examination Type";
            this.lblExaminationType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStoreLocation
            // 
            this.cmbStoreLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoreLocation.FormattingEnabled = true;
            this.cmbStoreLocation.Location = new System.Drawing.Point(38, 61);
            this.cmbStoreLocation.Name = "cmbStoreLocation";
            this.cmbStoreLocation.Size = new System.Drawing.Size(180, 22);
            this.cmbStoreLocation.TabIndex = 1;
            this.cmbStoreLocation.Tag = "3";
            this.cmbStoreLocation.SelectedIndexChanged += new System.EventHandler(this.cmbStoreLocation_SelectedIndexChanged);
            // 
            // lblStoreLocation
            // 
            this.lblStoreLocation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreLocation.Location = new System.Drawing.Point(38, 37);
            this.lblStoreLocation.Name = "lblStoreLocation";
            this.lblStoreLocation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblStoreLocation.Size = new System.Drawing.Size(180, 18);
            this.lblStoreLocation.TabIndex = 0;
            this.lblStoreLocation.Tag = "3";
            this.lblStoreLocation.Text = "Store Location";
            this.lblStoreLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpEmployeeDetails
            // 
            this.grpEmployeeDetails.Controls.Add(this.lblCode);
            this.grpEmployeeDetails.Controls.Add(this.lblCodeValue);
            this.grpEmployeeDetails.Controls.Add(this.lblExaminationDate);
            this.grpEmployeeDetails.Controls.Add(this.lblNameValue);
            this.grpEmployeeDetails.Controls.Add(this.lblName);
            this.grpEmployeeDetails.Controls.Add(this.lblExaminationDateValue);
            this.grpEmployeeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEmployeeDetails.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEmployeeDetails.Location = new System.Drawing.Point(3, 113);
            this.grpEmployeeDetails.Name = "grpEmployeeDetails";
            this.grpEmployeeDetails.Size = new System.Drawing.Size(944, 111);
            this.grpEmployeeDetails.TabIndex = 0;
            this.grpEmployeeDetails.TabStop = false;
            this.grpEmployeeDetails.Text = "Employee Details";
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new System.Drawing.Point(17, 29);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(140, 21);
            this.lblCode.TabIndex = 0;
            this.lblCode.Tag = "3";
            this.lblCode.Text = "Code :";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCodeValue
            // 
            this.lblCodeValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodeValue.Location = new System.Drawing.Point(164, 30);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new System.Drawing.Size(617, 21);
            this.lblCodeValue.TabIndex = 1;
            this.lblCodeValue.Tag = "3";
            this.lblCodeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExaminationDate
            // 
            this.lblExaminationDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExaminationDate.Location = new System.Drawing.Point(17, 77);
            this.lblExaminationDate.Name = "lblExaminationDate";
            this.lblExaminationDate.Size = new System.Drawing.Size(140, 21);
            this.lblExaminationDate.TabIndex = 4;
            this.lblExaminationDate.Tag = "3";
            this.lblExaminationDate.Text = "Examination Date :";
            this.lblExaminationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNameValue
            // 
            this.lblNameValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameValue.Location = new System.Drawing.Point(164, 55);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(617, 21);
            this.lblNameValue.TabIndex = 3;
            this.lblNameValue.Tag = "3";
            this.lblNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(17, 53);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(140, 21);
            this.lblName.TabIndex = 2;
            this.lblName.Tag = "3";
            this.lblName.Text = "Name :";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExaminationDateValue
            // 
            this.lblExaminationDateValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExaminationDateValue.Location = new System.Drawing.Point(164, 80);
            this.lblExaminationDateValue.Name = "lblExaminationDateValue";
            this.lblExaminationDateValue.Size = new System.Drawing.Size(617, 21);
            this.lblExaminationDateValue.TabIndex = 5;
            this.lblExaminationDateValue.Tag = "3";
            this.lblExaminationDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpAddFingerprint
            // 
            this.grpAddFingerprint.Controls.Add(this.cmdAutoCapture);
            this.grpAddFingerprint.Controls.Add(this.cmdSave);
            this.grpAddFingerprint.Controls.Add(this.cmdUnCapture);
            this.grpAddFingerprint.Controls.Add(this.cmdCapture);
            this.grpAddFingerprint.Controls.Add(this.cmdUnINIT);
            this.grpAddFingerprint.Controls.Add(this.cmdINIT);
            this.grpAddFingerprint.Controls.Add(this.picFinger);
            this.grpAddFingerprint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAddFingerprint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAddFingerprint.Location = new System.Drawing.Point(3, 313);
            this.grpAddFingerprint.Name = "grpAddFingerprint";
            this.grpAddFingerprint.Size = new System.Drawing.Size(944, 187);
            this.grpAddFingerprint.TabIndex = 2;
            this.grpAddFingerprint.TabStop = false;
            this.grpAddFingerprint.Text = "Add Fingerprint";
            // 
            // cmdAutoCapture
            // 
            this.cmdAutoCapture.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAutoCapture.Image = ((System.Drawing.Image)(resources.GetObject("cmdAutoCapture.Image")));
            this.cmdAutoCapture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAutoCapture.Location = new System.Drawing.Point(504, 78);
            this.cmdAutoCapture.Name = "cmdAutoCapture";
            this.cmdAutoCapture.Size = new System.Drawing.Size(117, 32);
            this.cmdAutoCapture.TabIndex = 8;
            this.cmdAutoCapture.Tag = "";
            this.cmdAutoCapture.Text = "Auto Capture";
            this.cmdAutoCapture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAutoCapture.UseVisualStyleBackColor = true;
            this.cmdAutoCapture.Visible = false;
            this.cmdAutoCapture.Click += new System.EventHandler(this.cmdAutoCapture_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave.Image")));
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.Location = new System.Drawing.Point(521, 129);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(83, 32);
            this.cmdSave.TabIndex = 4;
            this.cmdSave.Tag = "";
            this.cmdSave.Text = "Save  ";
            this.cmdSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdUnCapture
            // 
            this.cmdUnCapture.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUnCapture.Image = ((System.Drawing.Image)(resources.GetObject("cmdUnCapture.Image")));
            this.cmdUnCapture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdUnCapture.Location = new System.Drawing.Point(315, 129);
            this.cmdUnCapture.Name = "cmdUnCapture";
            this.cmdUnCapture.Size = new System.Drawing.Size(117, 32);
            this.cmdUnCapture.TabIndex = 3;
            this.cmdUnCapture.Tag = "";
            this.cmdUnCapture.Text = "Stop Capture";
            this.cmdUnCapture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdUnCapture.UseVisualStyleBackColor = true;
            this.cmdUnCapture.Click += new System.EventHandler(this.cmdUnCapture_Click);
            // 
            // cmdCapture
            // 
            this.cmdCapture.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCapture.Image = ((System.Drawing.Image)(resources.GetObject("cmdCapture.Image")));
            this.cmdCapture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCapture.Location = new System.Drawing.Point(181, 129);
            this.cmdCapture.Name = "cmdCapture";
            this.cmdCapture.Size = new System.Drawing.Size(117, 32);
            this.cmdCapture.TabIndex = 2;
            this.cmdCapture.Tag = "";
            this.cmdCapture.Text = "Capture    ";
            this.cmdCapture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCapture.UseVisualStyleBackColor = true;
            this.cmdCapture.Click += new System.EventHandler(this.cmdCapture_Click);
            // 
            // cmdUnINIT
            // 
            this.cmdUnINIT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUnINIT.Image = ((System.Drawing.Image)(resources.GetObject("cmdUnINIT.Image")));
            this.cmdUnINIT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdUnINIT.Location = new System.Drawing.Point(315, 78);
            this.cmdUnINIT.Name = "cmdUnINIT";
            this.cmdUnINIT.Size = new System.Drawing.Size(117, 32);
            this.cmdUnINIT.TabIndex = 1;
            this.cmdUnINIT.Tag = "";
            this.cmdUnINIT.Text = "Un INIT    ";
            this.cmdUnINIT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdUnINIT.UseVisualStyleBackColor = true;
            this.cmdUnINIT.Click += new System.EventHandler(this.cmdUnINIT_Click);
            // 
            // cmdINIT
            // 
            this.cmdINIT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdINIT.Image = ((System.Drawing.Image)(resources.GetObject("cmdINIT.Image")));
            this.cmdINIT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdINIT.Location = new System.Drawing.Point(181, 78);
            this.cmdINIT.Name = "cmdINIT";
            this.cmdINIT.Size = new System.Drawing.Size(117, 32);
            this.cmdINIT.TabIndex = 0;
            this.cmdINIT.Tag = "";
            this.cmdINIT.Text = "INIT        ";
            this.cmdINIT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdINIT.UseVisualStyleBackColor = true;
            this.cmdINIT.Click += new System.EventHandler(this.cmdINIT_Click);
            // 
            // picFinger
            // 
            this.picFinger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picFinger.BackgroundImage")));
            this.picFinger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger.ErrorImage = null;
            this.picFinger.InitialImage = null;
            this.picFinger.Location = new System.Drawing.Point(24, 41);
            this.picFinger.Name = "picFinger";
            this.picFinger.Size = new System.Drawing.Size(113, 120);
            this.picFinger.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger.TabIndex = 0;
            this.picFinger.TabStop = false;
            // 
            // lblFingerprintMsg
            // 
            this.lblFingerprintMsg.AutoSize = true;
            this.lblFingerprintMsg.Location = new System.Drawing.Point(77, 38);
            this.lblFingerprintMsg.Name = "lblFingerprintMsg";
            this.lblFingerprintMsg.Size = new System.Drawing.Size(201, 14);
            this.lblFingerprintMsg.TabIndex = 0;
            this.lblFingerprintMsg.Text = "Fingerprint Allready Updated !!";
            // 
            // cmdDelete
            // 
            this.cmdDelete.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.Image")));
            this.cmdDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDelete.Location = new System.Drawing.Point(521, 29);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(83, 32);
            this.cmdDelete.TabIndex = 1;
            this.cmdDelete.Tag = "";
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Controls.Add(this.grpSearch, 0, 0);
            this.tblMain.Controls.Add(this.grpAddFingerprint, 0, 3);
            this.tblMain.Controls.Add(this.grpDeleteFingerprint, 0, 2);
            this.tblMain.Controls.Add(this.grpEmployeeDetails, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.Size = new System.Drawing.Size(950, 503);
            this.tblMain.TabIndex = 2;
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.cmdSearch);
            this.grpSearch.Controls.Add(this.cmbStoreLocation);
            this.grpSearch.Controls.Add(this.lblEmployeeCode);
            this.grpSearch.Controls.Add(this.lblStoreLocation);
            this.grpSearch.Controls.Add(this.txtEmployeeCode);
            this.grpSearch.Controls.Add(this.lblExaminationType);
            this.grpSearch.Controls.Add(this.cmbRound);
            this.grpSearch.Controls.Add(this.cmbExaminationType);
            this.grpSearch.Controls.Add(this.lblRound);
            this.grpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSearch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearch.Location = new System.Drawing.Point(3, 3);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(944, 104);
            this.grpSearch.TabIndex = 9;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "Search Employee Details";
            // 
            // grpDeleteFingerprint
            // 
            this.grpDeleteFingerprint.Controls.Add(this.cmdDelete);
            this.grpDeleteFingerprint.Controls.Add(this.lblFingerprintMsg);
            this.grpDeleteFingerprint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeleteFingerprint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDeleteFingerprint.Location = new System.Drawing.Point(3, 230);
            this.grpDeleteFingerprint.Name = "grpDeleteFingerprint";
            this.grpDeleteFingerprint.Size = new System.Drawing.Size(944, 77);
            this.grpDeleteFingerprint.TabIndex = 3;
            this.grpDeleteFingerprint.TabStop = false;
            this.grpDeleteFingerprint.Text = "Delete Fingerprint";
            // 
            // Capture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(950, 503);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Capture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Capture";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Capture_FormClosing);
            this.Load += new System.EventHandler(this.Capture_Load);
            this.grpEmployeeDetails.ResumeLayout(false);
            this.grpAddFingerprint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFinger)).EndInit();
            this.tblMain.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.grpDeleteFingerprint.ResumeLayout(false);
            this.grpDeleteFingerprint.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
