/// <summary>
/// Roots and default paths of the site
/// </summary>
public static class WebConstants
{
    // Stored image paths such as "members/header/banner-…" follow this root directly.
    public const string ROOT_HEADER = "~/";
    public const string ROOT_MOBILE = "~/m/";
    public const string DEFAULT_MOBILE_LOGO = "images/logo.png";
}
