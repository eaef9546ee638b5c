/*
 * Describes one login method: the constructor takes an identifier string, and setData maps it once
 * to three branding keys and an internal index from Constants. The Label properties and isActive
 * later read Branding through those stored values. An unknown identifier gets the placeholder key
 * "<not set>" and internal index 0, which isActive treats as disabled.
 */
using System;

namespace SDSOutlookAddIn
{
    class AuthType
    {
        private string label, usernameLabel, passwordLabel;

        /// <summary>
        /// Kept as passed in; nothing in this class reads it.
        /// </summary>
        public int idx { get; set; }
        public string identifier { get; set; }
        public int internalIdx { get; set; }

        public AuthType(int _idx, string _identifier)
        {
            idx = _idx;
            identifier = _identifier;
            
            // identifier must be assigned before this call, because setData branches on it; a null
            // identifier makes its Equals call throw NullReferenceException.
            setData();
        }

        private void setData()
        {

            // Matching is exact and case-sensitive, so "SQL" falls through to the placeholder
            // branch.
            if (identifier.Equals("sql"))
            {
                Label = "authtype_lbl_sql_authtype";
                UsernameLabel = "authtype_lbl_sql_username";
                PasswordLabel = "authtype_lbl_sql_password";
                internalIdx = Constants.AUTHENTICATION_SQL_INTERNAL_INDEX;
            } else if (identifier.Equals("active_directory"))
            {
                Label = "authtype_lbl_active_directory_authtype";
                UsernameLabel = "authtype_lbl_active_directory_username";
                PasswordLabel = "authtype_lbl_active_directory_password";
                internalIdx = Constants.AUTHENTICATION_AD_INTERNAL_INDEX;
            } else if (identifier.Equals("radius"))
            {
                Label = "authtype_lbl_radius_authtype";
                UsernameLabel = "authtype_lbl_radius_username";
                PasswordLabel = "authtype_lbl_radius_password";
                internalIdx = Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX;
            }
            else
            {
                Label = "<not set>";
                UsernameLabel = "<not set>";
                PasswordLabel = "<not set>";
                internalIdx = 0;
            }
        }

        /// <summary>
        /// Only the exact string "true" counts as enabled. The flag key is picked from internalIdx
        /// rather than identifier, and index 0 returns false without reading Branding.
        /// </summary>
        public bool isActive()
        {
            if(internalIdx == Constants.AUTHENTICATION_SQL_INTERNAL_INDEX)
            {
                // check if enabled
                return Branding.getValue("authtype_sql_enabled", "true", "true").Equals("true");
            } else if(internalIdx == Constants.AUTHENTICATION_AD_INTERNAL_INDEX)
            {
                // check if enabled
                return Branding.getValue("authtype_active_directory_enabled", "true", "true").Equals("true");
            }
            else if (internalIdx == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX)
            {
                // check if enabled
                return Branding.getValue("authtype_radius_enabled", "true", "true").Equals("true");
            }
            else
            {
                return false;
            }
        }

        public string Label
        {
            // The setter stores a key, and each read passes it to Branding.getValue with empty
            // strings for the other two arguments, so the text shown follows the current branding
            // rather than the stored value.
            get { return Branding.getValue(label, "", ""); }
            set { label = value; }
        }

        public string UsernameLabel
        {
            get { return Branding.getValue(usernameLabel, "", ""); }
            set { usernameLabel = value; }
        }

        public string PasswordLabel
        {
            get { return Branding.getValue(passwordLabel, "", ""); }
            set { passwordLabel = value; }
        }
    }
}
