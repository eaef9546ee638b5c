namespace OutlookAddInBranding {
    using System.Drawing;


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class BrandingDE {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal BrandingDE() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OutlookAddInBranding.BrandingDE", typeof(BrandingDE).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string authtype_active_directory_enabled {
            get {
                return ResourceManager.GetString("authtype_active_directory_enabled", resourceCulture);
            }
        }

        internal static string authtype_lbl_active_directory_authtype {
            get {
                return ResourceManager.GetString("authtype_lbl_active_directory_authtype", resourceCulture);
            }
        }

        internal static string authtype_lbl_active_directory_password {
            get {
                return ResourceManager.GetString("authtype_lbl_active_directory_password", resourceCulture);
            }
        }

        internal static string authtype_lbl_active_directory_username {
            get {
                return ResourceManager.GetString("authtype_lbl_active_directory_username", resourceCulture);
            }
        }

        internal static string authtype_lbl_radius_authtype {
            get {
                return ResourceManager.GetString("authtype_lbl_radius_authtype", resourceCulture);
            }
        }

        internal static string authtype_lbl_radius_password {
            get {
                return ResourceManager.GetString("authtype_lbl_radius_password", resourceCulture);
            }
        }

        internal static string authtype_lbl_radius_token {
            get {
                return ResourceManager.GetString("authtype_lbl_radius_token", resourceCulture);
            }
        }

        internal static string authtype_lbl_radius_username {
            get {
                return ResourceManager.GetString("authtype_lbl_radius_username", resourceCulture);
            }
        }

        internal static string authtype_lbl_sql_authtype {
            get {
                return ResourceManager.GetString("authtype_lbl_sql_authtype", resourceCulture);
            }
        }

        internal static string authtype_lbl_sql_password {
            get {
                return ResourceManager.GetString("authtype_lbl_sql_password", resourceCulture);
            }
        }

        internal static string authtype_lbl_sql_username {
            get {
                return ResourceManager.GetString("authtype_lbl_sql_username", resourceCulture);
            }
        }

        internal static string authtype_radius_enabled {
            get {
                return ResourceManager.GetString("authtype_radius_enabled", resourceCulture);
            }
        }

        internal static string authtype_sql_enabled {
            get {
                return ResourceManager.GetString("authtype_sql_enabled", resourceCulture);
            }
        }

        internal static string chooseFile_btn_cancel {
            get {
                return ResourceManager.GetString("chooseFile_btn_cancel", resourceCulture);
            }
        }

        internal static string chooseFile_btn_shareFile {
            get {
                return ResourceManager.GetString("chooseFile_btn_shareFile", resourceCulture);
            }
        }

        internal static string chooseFile_lbl_form {
            get {
                return ResourceManager.GetString("chooseFile_lbl_form", resourceCulture);
            }
        }

        internal static string chooseFolder_btn_cancel {
            get {
                return ResourceManager.GetString("chooseFolder_btn_cancel", resourceCulture);
            }
        }

        internal static string chooseFolder_btn_createNewFolder {
            get {
                return ResourceManager.GetString("chooseFolder_btn_createNewFolder", resourceCulture);
            }
        }

        internal static string chooseFolder_btn_uploadAndShare {
            get {
                return ResourceManager.GetString("chooseFolder_btn_uploadAndShare", resourceCulture);
            }
        }

        internal static string chooseFolder_lbl_fileExpirationDate {
            get {
                return ResourceManager.GetString("chooseFolder_lbl_fileExpirationDate", resourceCulture);
            }
        }

        internal static string chooseFolder_lbl_form {
            get {
                return ResourceManager.GetString("chooseFolder_lbl_form", resourceCulture);
            }
        }

        internal static string chooseNodeForUploadShare_btn_cancel {
            get {
                return ResourceManager.GetString("chooseNodeForUploadShare_btn_cancel", resourceCulture);
            }
        }

        internal static string chooseNodeForUploadShare_btn_createNewFolder {
            get {
                return ResourceManager.GetString("chooseNodeForUploadShare_btn_createNewFolder", resourceCulture);
            }
        }

        internal static string chooseNodeForUploadShare_btn_createUploadShare {
            get {
                return ResourceManager.GetString("chooseNodeForUploadShare_btn_createUploadShare", resourceCulture);
            }
        }

        internal static string chooseNodeForUploadShare_lbl_form {
            get {
                return ResourceManager.GetString("chooseNodeForUploadShare_lbl_form", resourceCulture);
            }
        }

        internal static string createFolder_btn_cancel {
            get {
                return ResourceManager.GetString("createFolder_btn_cancel", resourceCulture);
            }
        }

        internal static string createFolder_btn_create {
            get {
                return ResourceManager.GetString("createFolder_btn_create", resourceCulture);
            }
        }

        internal static string createFolder_lbl_form {
            get {
                return ResourceManager.GetString("createFolder_lbl_form", resourceCulture);
            }
        }

        internal static string createFolder_lbl_newfoldername {
            get {
                return ResourceManager.GetString("createFolder_lbl_newfoldername", resourceCulture);
            }
        }

        internal static string createFolder_nameIsEmpty {
            get {
                return ResourceManager.GetString("createFolder_nameIsEmpty", resourceCulture);
            }
        }

        internal static string exception_cancel_upload {
            get {
                return ResourceManager.GetString("exception_cancel_upload", resourceCulture);
            }
        }

        internal static string exception_createShare_pwnotsecure {
            get {
                return ResourceManager.GetString("exception_createShare_pwnotsecure", resourceCulture);
            }
        }

        internal static string exception_createShare_unknown_error {
            get {
                return ResourceManager.GetString("exception_createShare_unknown_error", resourceCulture);
            }
        }

        internal static string exception_file_exists {
            get {
                return ResourceManager.GetString("exception_file_exists", resourceCulture);
            }
        }

        internal static string exception_file_isUsedByAnotherProcess {
            get {
                return ResourceManager.GetString("exception_file_isUsedByAnotherProcess", resourceCulture);
            }
        }

        internal static string exception_file_uploadCancelled {
            get {
                return ResourceManager.GetString("exception_file_uploadCancelled", resourceCulture);
            }
        }

        internal static string exception_general_msgbox_header {
            get {
                return ResourceManager.GetString("exception_general_msgbox_header", resourceCulture);
            }
        }

        internal static string exception_getfiles_unknown_error {
            get {
                return ResourceManager.GetString("exception_getfiles_unknown_error", resourceCulture);
            }
        }

        internal static string exception_getuser_unknown_error {
            get {
                return ResourceManager.GetString("exception_getuser_unknown_error", resourceCulture);
            }
        }

        internal static string exception_login_invalidauth {
            get {
                return ResourceManager.GetString("exception_login_invalidauth", resourceCulture);
            }
        }

        internal static string exception_login_lockedUser {
            get {
                return ResourceManager.GetString("exception_login_lockedUser", resourceCulture);
            }
        }

        internal static string exception_login_unknown_error {
            get {
                return ResourceManager.GetString("exception_login_unknown_error", resourceCulture);
            }
        }

        internal static string exception_settings_unknown_error {
            get {
                return ResourceManager.GetString("exception_settings_unknown_error", resourceCulture);
            }
        }

        internal static string exception_unknown_error {
            get {
                return ResourceManager.GetString("exception_unknown_error", resourceCulture);
            }
        }

        internal static string exception_uploadFile_norights {
            get {
                return ResourceManager.GetString("exception_uploadFile_norights", resourceCulture);
            }
        }

        internal static string exception_uploadFile_unknown_error {
            get {
                return ResourceManager.GetString("exception_uploadFile_unknown_error", resourceCulture);
            }
        }

        internal static string exception_ws_not_reachable {
            get {
                return ResourceManager.GetString("exception_ws_not_reachable", resourceCulture);
            }
        }

        internal static string frmEULA_lbl_EULAacceptd_text {
            get {
                return ResourceManager.GetString("frmEULA_lbl_EULAacceptd_text", resourceCulture);
            }
        }

        internal static string frmEULA_lbl_form_EULAacceptd {
            get {
                return ResourceManager.GetString("frmEULA_lbl_form_EULAacceptd", resourceCulture);
            }
        }

        internal static string frmEULA_lbl_form_pwchange {
            get {
                return ResourceManager.GetString("frmEULA_lbl_form_pwchange", resourceCulture);
            }
        }

        internal static string frmEULA_lbl_pwchange_text {
            get {
                return ResourceManager.GetString("frmEULA_lbl_pwchange_text", resourceCulture);
            }
        }

        internal static string general_company_name {
            get {
                return ResourceManager.GetString("general_company_name", resourceCulture);
            }
        }

        internal static string general_default_authentication {
            get {
                return ResourceManager.GetString("general_default_authentication", resourceCulture);
            }
        }

        internal static string general_link_producturl {
            get {
                return ResourceManager.GetString("general_link_producturl", resourceCulture);
            }
        }

        internal static string general_link_wspath {
            get {
                return ResourceManager.GetString("general_link_wspath", resourceCulture);
            }
        }

        internal static string general_link_wsurl {
            get {
                return ResourceManager.GetString("general_link_wsurl", resourceCulture);
            }
        }

        internal static string general_msg_SDSLoginSuccessful {
            get {
                return ResourceManager.GetString("general_msg_SDSLoginSuccessful", resourceCulture);
            }
        }

        internal static string general_showAuthentication {
            get {
                return ResourceManager.GetString("general_showAuthentication", resourceCulture);
            }
        }

        internal static string general_showServerURL {
            get {
                return ResourceManager.GetString("general_showServerURL", resourceCulture);
            }
        }

        internal static string general_text_productname {
            get {
                return ResourceManager.GetString("general_text_productname", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ico_datarooms {
            get {
                object obj = ResourceManager.GetObject("ico_datarooms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_dokument {
            get {
                object obj = ResourceManager.GetObject("ico_dokument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_downloadfreigabe {
            get {
                object obj = ResourceManager.GetObject("ico_downloadfreigabe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_einstellungen {
            get {
                object obj = ResourceManager.GetObject("ico_einstellungen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_excel {
            get {
                object obj = ResourceManager.GetObject("ico_excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_exe {
            get {
                object obj = ResourceManager.GetObject("ico_exe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_fallback {
            get {
                object obj = ResourceManager.GetObject("ico_fallback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_music {
            get {
                object obj = ResourceManager.GetObject("ico_music", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_ordner {
            get {
                object obj = ResourceManager.GetObject("ico_ordner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_pdf {
            get {
                object obj = ResourceManager.GetObject("ico_pdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_photo {
            get {
                object obj = ResourceManager.GetObject("ico_photo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_powerpoint {
            get {
                object obj = ResourceManager.GetObject("ico_powerpoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon ico_productIcon {
            get {
                object obj = ResourceManager.GetObject("ico_productIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_productLogo {
            get {
                object obj = ResourceManager.GetObject("ico_productLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_systemdaten {
            get {
                object obj = ResourceManager.GetObject("ico_systemdaten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_uploadshare {
            get {
                object obj = ResourceManager.GetObject("ico_uploadshare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_video {
            get {
                object obj = ResourceManager.GetObject("ico_video", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_word {
            get {
                object obj = ResourceManager.GetObject("ico_word", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_zip {
            get {
                object obj = ResourceManager.GetObject("ico_zip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string layer_lbl_waitText {
            get {
                return ResourceManager.GetString("layer_lbl_waitText", resourceCulture);
            }
        }

        internal static string login_btn_cancel {
            get {
                return ResourceManager.GetString("login_btn_cancel", resourceCulture);
            }
        }

        internal static string login_btn_proxysettings {
            get {
                return ResourceManager.GetString("login_btn_proxysettings", resourceCulture);
            }
        }

        internal static string login_btn_save {
            get {
                return ResourceManager.GetString("login_btn_save", resourceCulture);
            }
        }

        internal static string login_cbx_lnr1 {
            get {
                return ResourceManager.GetString("login_cbx_lnr1", resourceCulture);
            }
        }

        internal static string login_cbx_lnr2 {
            get {
                return ResourceManager.GetString("login_cbx_lnr2", resourceCulture);
            }
        }

        internal static string login_cbx_lnr3 {
            get {
                return ResourceManager.GetString("login_cbx_lnr3", resourceCulture);
            }
        }

        internal static string login_cbx_savedata {
            get {
                return ResourceManager.GetString("login_cbx_savedata", resourceCulture);
            }
        }

        internal static string login_invalid_login {
            get {
                return ResourceManager.GetString("login_invalid_login", resourceCulture);
            }
        }

        internal static string login_invalid_server {
            get {
                return ResourceManager.GetString("login_invalid_server", resourceCulture);
            }
        }

        internal static string login_lbl_authentication {
            get {
                return ResourceManager.GetString("login_lbl_authentication", resourceCulture);
            }
        }

        internal static string login_lbl_forgortPassword {
            get {
                return ResourceManager.GetString("login_lbl_forgortPassword", resourceCulture);
            }
        }

        internal static string login_lbl_form {
            get {
                return ResourceManager.GetString("login_lbl_form", resourceCulture);
            }
        }

        internal static string login_lbl_header {
            get {
                return ResourceManager.GetString("login_lbl_header", resourceCulture);
            }
        }

        internal static string login_lbl_language {
            get {
                return ResourceManager.GetString("login_lbl_language", resourceCulture);
            }
        }

        internal static string login_lbl_password {
            get {
                return ResourceManager.GetString("login_lbl_password", resourceCulture);
            }
        }

        internal static string login_lbl_serverurl {
            get {
                return ResourceManager.GetString("login_lbl_serverurl", resourceCulture);
            }
        }

        internal static string login_lbl_subheader {
            get {
                return ResourceManager.GetString("login_lbl_subheader", resourceCulture);
            }
        }

        internal static string login_lbl_username {
            get {
                return ResourceManager.GetString("login_lbl_username", resourceCulture);
            }
        }

        internal static string progressbar_btn_cancelUpload {
            get {
                return ResourceManager.GetString("progressbar_btn_cancelUpload", resourceCulture);
            }
        }

        internal static string progressbar_lbl_form {
            get {
                return ResourceManager.GetString("progressbar_lbl_form", resourceCulture);
            }
        }

        internal static string progressbar_lbl_uploadtext {
            get {
                return ResourceManager.GetString("progressbar_lbl_uploadtext", resourceCulture);
            }
        }

        internal static string proxysettings_btn_cancel {
            get {
                return ResourceManager.GetString("proxysettings_btn_cancel", resourceCulture);
            }
        }

        internal static string proxysettings_btn_save {
            get {
                return ResourceManager.GetString("proxysettings_btn_save", resourceCulture);
            }
        }

        internal static string proxysettings_cbx_savedata {
            get {
                return ResourceManager.GetString("proxysettings_cbx_savedata", resourceCulture);
            }
        }

        internal static string proxysettings_lbl_form {
            get {
                return ResourceManager.GetString("proxysettings_lbl_form", resourceCulture);
            }
        }

        internal static string proxysettings_lbl_header {
            get {
                return ResourceManager.GetString("proxysettings_lbl_header", resourceCulture);
            }
        }

        internal static string proxysettings_lbl_password {
            get {
                return ResourceManager.GetString("proxysettings_lbl_password", resourceCulture);
            }
        }

        internal static string proxysettings_lbl_serverurl {
            get {
                return ResourceManager.GetString("proxysettings_lbl_serverurl", resourceCulture);
            }
        }

        internal static string proxysettings_lbl_subheader {
            get {
                return ResourceManager.GetString("proxysettings_lbl_subheader", resourceCulture);
            }
        }

        internal static string proxysettings_lbl_username {
            get {
                return ResourceManager.GetString("proxysettings_lbl_username", resourceCulture);
            }
        }

        internal static string proxysettings_rbtn_proxysetting1 {
            get {
                return ResourceManager.GetString("proxysettings_rbtn_proxysetting1", resourceCulture);
            }
        }

        internal static string proxysettings_rbtn_proxysetting2 {
            get {
                return ResourceManager.GetString("proxysettings_rbtn_proxysetting2", resourceCulture);
            }
        }

        internal static string proxysettings_rbtn_proxysetting3 {
            get {
                return ResourceManager.GetString("proxysettings_rbtn_proxysetting3", resourceCulture);
            }
        }

        internal static string renameUploadFile_btn_cancel {
            get {
                return ResourceManager.GetString("renameUploadFile_btn_cancel", resourceCulture);
            }
        }

        internal static string renameUploadFile_btn_save {
            get {
                return ResourceManager.GetString("renameUploadFile_btn_save", resourceCulture);
            }
        }

        internal static string renameUploadFile_lbl_form {
            get {
                return ResourceManager.GetString("renameUploadFile_lbl_form", resourceCulture);
            }
        }

        internal static string renameUploadFile_lbl_txt {
            get {
                return ResourceManager.GetString("renameUploadFile_lbl_txt", resourceCulture);
            }
        }

        internal static string renameUploadFiles_lbl_form {
            get {
                return ResourceManager.GetString("renameUploadFiles_lbl_form", resourceCulture);
            }
        }

        internal static string ribbon_buttons_addfile {
            get {
                return ResourceManager.GetString("ribbon_buttons_addfile", resourceCulture);
            }
        }

        internal static string ribbon_buttons_addfile_tip_header {
            get {
                return ResourceManager.GetString("ribbon_buttons_addfile_tip_header", resourceCulture);
            }
        }

        internal static string ribbon_buttons_addfile_tip_text {
            get {
                return ResourceManager.GetString("ribbon_buttons_addfile_tip_text", resourceCulture);
            }
        }

        internal static string ribbon_buttons_createuploadshare {
            get {
                return ResourceManager.GetString("ribbon_buttons_createuploadshare", resourceCulture);
            }
        }

        internal static string ribbon_buttons_settings {
            get {
                return ResourceManager.GetString("ribbon_buttons_settings", resourceCulture);
            }
        }

        internal static string ribbon_buttons_settings_tip_header {
            get {
                return ResourceManager.GetString("ribbon_buttons_settings_tip_header", resourceCulture);
            }
        }

        internal static string ribbon_buttons_settings_tip_text {
            get {
                return ResourceManager.GetString("ribbon_buttons_settings_tip_text", resourceCulture);
            }
        }

        internal static string ribbon_buttons_upload_tip_header {
            get {
                return ResourceManager.GetString("ribbon_buttons_upload_tip_header", resourceCulture);
            }
        }

        internal static string ribbon_buttons_upload_tip_text {
            get {
                return ResourceManager.GetString("ribbon_buttons_upload_tip_text", resourceCulture);
            }
        }

        internal static string ribbon_buttons_uploadfile {
            get {
                return ResourceManager.GetString("ribbon_buttons_uploadfile", resourceCulture);
            }
        }

        internal static string ribbon_label_text {
            get {
                return ResourceManager.GetString("ribbon_label_text", resourceCulture);
            }
        }

        internal static string ribbon_selectfile_title {
            get {
                return ResourceManager.GetString("ribbon_selectfile_title", resourceCulture);
            }
        }

        internal static string settings_alert_lang_changed {
            get {
                return ResourceManager.GetString("settings_alert_lang_changed", resourceCulture);
            }
        }

        internal static string settings_btn_cancel {
            get {
                return ResourceManager.GetString("settings_btn_cancel", resourceCulture);
            }
        }

        internal static string settings_btn_proxysettings {
            get {
                return ResourceManager.GetString("settings_btn_proxysettings", resourceCulture);
            }
        }

        internal static string settings_btn_save {
            get {
                return ResourceManager.GetString("settings_btn_save", resourceCulture);
            }
        }

        internal static string settings_btn_testconnection {
            get {
                return ResourceManager.GetString("settings_btn_testconnection", resourceCulture);
            }
        }

        internal static string settings_cbx_lnr1 {
            get {
                return ResourceManager.GetString("settings_cbx_lnr1", resourceCulture);
            }
        }

        internal static string settings_cbx_lnr2 {
            get {
                return ResourceManager.GetString("settings_cbx_lnr2", resourceCulture);
            }
        }

        internal static string settings_cbx_lnr3 {
            get {
                return ResourceManager.GetString("settings_cbx_lnr3", resourceCulture);
            }
        }

        internal static string settings_cbx_savedata {
            get {
                return ResourceManager.GetString("settings_cbx_savedata", resourceCulture);
            }
        }

        internal static string settings_invalid_server {
            get {
                return ResourceManager.GetString("settings_invalid_server", resourceCulture);
            }
        }

        internal static string settings_lbl_askBeforeSending {
            get {
                return ResourceManager.GetString("settings_lbl_askBeforeSending", resourceCulture);
            }
        }

        internal static string settings_lbl_authentication {
            get {
                return ResourceManager.GetString("settings_lbl_authentication", resourceCulture);
            }
        }

        internal static string settings_lbl_forgortPassword {
            get {
                return ResourceManager.GetString("settings_lbl_forgortPassword", resourceCulture);
            }
        }

        internal static string settings_lbl_form {
            get {
                return ResourceManager.GetString("settings_lbl_form", resourceCulture);
            }
        }

        internal static string settings_lbl_header {
            get {
                return ResourceManager.GetString("settings_lbl_header", resourceCulture);
            }
        }

        internal static string settings_lbl_language {
            get {
                return ResourceManager.GetString("settings_lbl_language", resourceCulture);
            }
        }

        internal static string settings_lbl_password {
            get {
                return ResourceManager.GetString("settings_lbl_password", resourceCulture);
            }
        }

        internal static string settings_lbl_serverurl {
            get {
                return ResourceManager.GetString("settings_lbl_serverurl", resourceCulture);
            }
        }

        internal static string settings_lbl_subheader {
            get {
                return ResourceManager.GetString("settings_lbl_subheader", resourceCulture);
            }
        }

        internal static string settings_lbl_username {
            get {
                return ResourceManager.GetString("settings_lbl_username", resourceCulture);
            }
        }

        internal static string settings_lbl_version {
            get {
                return ResourceManager.GetString("settings_lbl_version", resourceCulture);
            }
        }

        internal static string settings_tooltip_savePassword {
            get {
                return ResourceManager.GetString("settings_tooltip_savePassword", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_btn_cancel {
            get {
                return ResourceManager.GetString("shareLinkSpecification_btn_cancel", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_btn_ok {
            get {
                return ResourceManager.GetString("shareLinkSpecification_btn_ok", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_cbx_noticeDownload {
            get {
                return ResourceManager.GetString("shareLinkSpecification_cbx_noticeDownload", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_cbx_showPassword {
            get {
                return ResourceManager.GetString("shareLinkSpecification_cbx_showPassword", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_email_description {
            get {
                return ResourceManager.GetString("shareLinkSpecification_email_description", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_email_shareExpiration {
            get {
                return ResourceManager.GetString("shareLinkSpecification_email_shareExpiration", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_lbl_expirationDate {
            get {
                return ResourceManager.GetString("shareLinkSpecification_lbl_expirationDate", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_lbl_form {
            get {
                return ResourceManager.GetString("shareLinkSpecification_lbl_form", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_lbl_password {
            get {
                return ResourceManager.GetString("shareLinkSpecification_lbl_password", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_msg_abortAfterUpload {
            get {
                return ResourceManager.GetString("shareLinkSpecification_msg_abortAfterUpload", resourceCulture);
            }
        }

        internal static string shareLinkSpecification_msgbox_expirationWarning {
            get {
                return ResourceManager.GetString("shareLinkSpecification_msgbox_expirationWarning", resourceCulture);
            }
        }

        internal static string shareviasdsDialog_btn_dontaskagain {
            get {
                return ResourceManager.GetString("shareviasdsDialog_btn_dontaskagain", resourceCulture);
            }
        }

        internal static string shareviasdsDialog_btn_no {
            get {
                return ResourceManager.GetString("shareviasdsDialog_btn_no", resourceCulture);
            }
        }

        internal static string shareviasdsDialog_btn_yes {
            get {
                return ResourceManager.GetString("shareviasdsDialog_btn_yes", resourceCulture);
            }
        }

        internal static string shareviasdsDialog_lbl_header {
            get {
                return ResourceManager.GetString("shareviasdsDialog_lbl_header", resourceCulture);
            }
        }

        internal static string shareviasdsDialog_lbl_text {
            get {
                return ResourceManager.GetString("shareviasdsDialog_lbl_text", resourceCulture);
            }
        }

        internal static string uploadsharefilesize_lbl_unlimited {
            get {
                return ResourceManager.GetString("uploadsharefilesize_lbl_unlimited", resourceCulture);
            }
        }

        internal static string uploadShareSpec_btn_cancel {
            get {
                return ResourceManager.GetString("uploadShareSpec_btn_cancel", resourceCulture);
            }
        }

        internal static string uploadShareSpec_btn_createUploadShare {
            get {
                return ResourceManager.GetString("uploadShareSpec_btn_createUploadShare", resourceCulture);
            }
        }

        internal static string uploadShareSpec_emailText {
            get {
                return ResourceManager.GetString("uploadShareSpec_emailText", resourceCulture);
            }
        }

        internal static string uploadShareSpec_invalid_uploadShareSpec {
            get {
                return ResourceManager.GetString("uploadShareSpec_invalid_uploadShareSpec", resourceCulture);
            }
        }

        internal static string uploadShareSpec_lbl_alias {
            get {
                return ResourceManager.GetString("uploadShareSpec_lbl_alias", resourceCulture);
            }
        }

        internal static string uploadShareSpec_lbl_expireDate {
            get {
                return ResourceManager.GetString("uploadShareSpec_lbl_expireDate", resourceCulture);
            }
        }

        internal static string uploadShareSpec_lbl_form {
            get {
                return ResourceManager.GetString("uploadShareSpec_lbl_form", resourceCulture);
            }
        }

        internal static string uploadShareSpec_lbl_maxFiles {
            get {
                return ResourceManager.GetString("uploadShareSpec_lbl_maxFiles", resourceCulture);
            }
        }

        internal static string uploadShareSpec_lbl_maxSize {
            get {
                return ResourceManager.GetString("uploadShareSpec_lbl_maxSize", resourceCulture);
            }
        }

        internal static string uploadShareSpec_lbl_notes {
            get {
                return ResourceManager.GetString("uploadShareSpec_lbl_notes", resourceCulture);
            }
        }

        internal static string uploadShareSpec_lbl_notification {
            get {
                return ResourceManager.GetString("uploadShareSpec_lbl_notification", resourceCulture);
            }
        }
    }
}
