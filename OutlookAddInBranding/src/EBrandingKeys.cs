namespace OutlookAddInBranding
{
    /// <summary>
    /// Sprachnummern, unter denen sprachunabhängige Brandingwerte (z.B. der Firmenname) gelesen werden
    /// </summary>
    public static class EBrandingKeys
    {
        public const int generalCompanyName = 1;
    }
}
