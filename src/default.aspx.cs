/*
 * Loads system settings from the end-user and confirmation-email groups into the page's form
 * controls on the first request. When SaveSettings runs on a postback, it writes the controls'
 * values back in one call. Page_Load picks the starting tab from the "tab" query value, reads the
 * settings into one Hashtable through GetSettings, and copies each entry into its control;
 * BindImage shows or hides the three logo previews. SaveSettings builds a new Hashtable from the
 * controls under the same keys, stores any uploaded logo files on disk with their relative paths,
 * and passes the table to SystemSettings.Save. SaveSettings reads only the controls, so a setting
 * round-trips only if both methods use the same key for it.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Web.Configuration;
using System.IO;

public partial class admin_systemsettings_default : System.Web.UI.Page
{
    /// <summary>
    /// Page load event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The controls are filled only on the first request. On a postback they keep the values
        // the user posted, and Page_Load runs before control event handlers such as SaveSettings,
        // so refilling here would overwrite the edits before they are saved.
        if (!IsPostBack)
        {
            // Tab
            string postedTab = Request.QueryString["tab"];
            // Only the exact values "General" and "Custom" are accepted; the comparison is ordinal
            // and case-sensitive. For example, "?tab=general" or a missing "tab" value falls
            // through to "End-User".
            if (postedTab == "General" || postedTab == "Custom")
            {
                // The tab strip selection below is looked up from this value, so it must match a
                // tab's Value exactly.
                this.ActiveTab.Value = postedTab;
            }
            else
            {
                // Default tab setting
                this.ActiveTab.Value = "End-User";
            }
            
            // Selects the tab whose Value equals the chosen name, so a posted tab name and the tab
            // strip's values have to agree for the tab to open.
            this.RadTabStrip1.SelectedIndex =  RadTabStrip1.FindTabIndexByValue(this.ActiveTab.Value);            
            
            
            // Both groups are read in one call and their keys land in one Hashtable. A key that
            // neither group contains reads back as null from the Hashtable indexer instead of
            // throwing.
            Hashtable Settings = GetSettings(AppSettings.BackOffice.SettingGroup.EndUser, AppSettings.BackOffice.SettingGroup.ConfirmationsEmail);
            
            // Convert.ToString turns a missing (null) entry into an empty string, which makes
            // BindImage hide the preview instead of pointing it at the bare root.
            BindImage(TitleLogoImage, Convert.ToString(Settings["SYSTEM_IMAGES_TITLE"]));
            BindImage(DialogLogoImage, Convert.ToString(Settings["SYSTEM_IMAGES_POPUP"]));
            BindImage(MobileLogoImage, Convert.ToString(Settings["SYSTEM_IMAGES_MOBILE"]));

            // Appending "" turns a null entry into an empty string, because string concatenation
            // treats null as empty. For example, a key absent from the table leaves the text box
            // blank rather than failing.
            AssetID.Text = Settings[SystemSettings.Keys.Session.AssetID] + "";
            AssetPassword.Text = Settings[SystemSettings.Keys.Session.AssetPassword] + "";
            Plugin.Text = Settings[SystemSettings.Keys.Session.Plugin] + "";
            // This control is filled through InnerHtml, while SaveSettings reads it back through
            // InnerText; the other fields use Text in both directions.
            ExpiredPresentationMessage.InnerHtml = Settings["PRESENTATIONS_EXPIRATIONMESSAGE"] + "";
            SessionsDurationInMinutes.Text = Settings["SESSIONS_DURATIONINMINUTES"] + "";
            SessionDurationTooltip.Text = Settings["SESSIONS_DURATIONTOOLTIP"] + "";
            ApplicationTitle.Text = Settings["SYSTEM_NAMES_TITLE"] + "";
            SystemMaintenanceEmailAddress.Text = Settings["SYSTEM_EMAILS_MAINTENANCE"] + "";
            // The key strings here must match the ones in SaveSettings character for character, or
            // the value is shown but saved under a different key.
            NearlyMaximumSessionsToConcurrentUsersRatioThresholdInPercentages.Text = Settings["SESSIONS_NEARLYMAXIMUMSESSIONSTOCONCURRENTUSERSRATIOTHRESHOLDINPERCENTAGES"] + "";
            MinimumTimeRelatedToNearlyMaximumSessionsToConcurrentUsersRatioThresholdInSeconds.Text = Settings["SESSIONS_MINIMUMTIMERELATEDTONEARLYMAXIMUMSESSIONSTOCONCURRENTUSERSRATIOTHRESHOLDINSECONDS"] + "";
            SystemNoReplyEmailAddress.Text = Settings["SYSTEM_EMAILS_NOREPLY"] + "";
            SystemCommentsEmailAddress.Text = Settings["SYSTEM_EMAILS_COMMENTS"] + "";
            TranslationsDashboardUrl.Text = Settings["TRANSLATIONS_DASHBOARDURL"] + "";
            GtmAccountIdAndContainerId.Text = Settings["GTM_ACCOUNTIDANDCONTAINERID"] + "";
            FacebookKey.Text = Settings["FACEBOOK_KEY"] + "";
            FacebookSecret.Text = Settings["FACEBOOK_SECRET"] + "";
            FacebookApiEndpointUri.Text = Settings["FACEBOOK_APIENDPOINTURI"] + "";
            FacebookAuthorizationEndpointUri.Text = Settings["FACEBOOK_AUTHORIZATIONENDPOINTURI"] + "";
            FacebookTokenEndpointUri.Text = Settings["FACEBOOK_TOKENENDPOINTURI"] + "";
            FacebookStorageKeysIdentityKeystring.Text = Settings["FACEBOOK_STORAGE_KEYS_IDENTITY_KEYSTRING"] + "";
            FacebookStorageKeysIdentityExpirationString.Text = Settings["FACEBOOK_STORAGE_KEYS_IDENTITY_EXPIRATIONSTRING"] + "";
            FacebookStorageKeysTokenKeystring.Text = Settings["FACEBOOK_STORAGE_KEYS_TOKEN_KEYSTRING"] + "";
            FacebookStorageKeysTokenExpirationString.Text = Settings["FACEBOOK_STORAGE_KEYS_TOKEN_EXPIRATIONSTRING"] + "";
            FacebookStorageKeysTokenExpireIn.Text = Settings["FACEBOOK_STORAGE_KEYS_TOKEN_EXPIREIN"] + "";
            FacebookRequestParametersClientId.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_ID"] + "";
            FacebookRequestParametersClientSecret.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_SECRET"] + "";
            FacebookRequestParametersClientScope.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_SCOPE"] + "";
            FacebookRequestParametersClientRedirectUri.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_REDIRECTURI"] + "";
            FacebookRequestParametersClientResponseType.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_RESPONSETYPE"] + "";
            FacebookRequestParametersClientState.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_STATE"] + "";
            FacebookRequestParametersEmbeddedAccessToken.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_ACCESSTOKEN"] + "";
            FacebookRequestParametersEmbeddedRefreshToken.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_REFRESHTOKEN"] + "";
            FacebookRequestParametersEmbeddedExpiresIn.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_EXPIRESIN"] + "";
            FacebookRequestParametersEmbeddedUid.Text = Settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_UID"] + "";
            FacebookOpenGraphClientAppNamespace.Text = Settings["FACEBOOK_OPENGRAPH_CLIENT_APP_NAMESPACE"] + "";
            FacebookOpenGraphClientActionName.Text = Settings["FACEBOOK_OPENGRAPH_CLIENT_ACTION_NAME"] + "";
            FacebookOpenGraphClientObjectName.Text = Settings["FACEBOOK_OPENGRAPH_CLIENT_OBJECT_NAME"] + "";
            TwitterKey.Text = Settings["TWITTER_KEY"] + "";
            TwitterSecret.Text = Settings["TWITTER_SECRET"] + "";
            TwitterRequestTokenEndpointUri.Text = Settings["TWITTER_REQUEST_TOKEN_ENDPOINT_URI"] + "";
            TwitterAccessTokenEndpointUri.Text = Settings["TWITTER_ACCESS_TOKEN_ENDPOINT_URI"] + "";
            TwitterAuthorizationEndpointUri.Text = Settings["TWITTER_AUTHORIZATION_ENDPOINT_URI"] + "";
            TwitterRequestAuthenticationCallbackUri.Text = Settings["TWITTER_REQUEST_AUTHENTICATION_CALLBACK_URI"] + "";
            TwitterRequestTokenConsumerKey.Text = Settings["TWITTER_REQUEST_TOKEN_CONSUMER_KEY"] + "";
            TwitterRequestTokenConsumerSecret.Text = Settings["TWITTER_REQUEST_TOKEN_CONSUMER_SECRET"] + "";
            TwitterRequestTokenExpireInOffset.Text = Settings["TWITTER_REQUEST_TOKEN_EXPIREINOFFSET"] + "";
            TwitterAccessTokenStorageKeysConsumerKey.Text = Settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_CONSUMER_KEY"] + "";
            TwitterAccessTokenStorageKeysConsumerSecret.Text = Settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_CONSUMER_SECRET"] + "";
            TwitterAccessTokenStorageKeysToken.Text = Settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_TOKEN"] + "";
            TwitterAccessTokenStorageKeysTokenSecret.Text = Settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_TOKENSECRET"] + "";
            TwitterAccessTokenStorageKeysUserId.Text = Settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_USERID"] + "";
            TwitterAccessTokenStorageKeysScreenName.Text = Settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_SCREENNAME"] + "";
            // From here the keys come from AppSettings.BackOffice.Key constants instead of
            // literals; SaveSettings uses the same constants, so renaming a constant moves both
            // reading and saving together.
            PublisherSenderName.Text = Settings[AppSettings.BackOffice.Key.PublisherSenderName] + "";
            PublisherSenderMail.Text = Settings[AppSettings.BackOffice.Key.PublisherSenderMail] + "";
            WelcomePagePublishingInitialSubject.Text = Settings[AppSettings.BackOffice.Key.WelcomePagePublishingInitialSubject] + "";
            WelcomePagePublishingInitialBody.Text = Settings[AppSettings.BackOffice.Key.WelcomePagePublishingInitialBody] + "";
            WelcomePagePublishingSubject.Text = Settings[AppSettings.BackOffice.Key.WelcomePagePublishingSubject] + "";
            WelcomePagePublishingBody.Text = Settings[AppSettings.BackOffice.Key.WelcomePagePublishingBody] + "";
            BurningSubject.Text = Settings[AppSettings.BackOffice.Key.BurningSubject] + "";
            BurningBody.Text = Settings[AppSettings.BackOffice.Key.BurningBody] + "";
            ExpiredPresentationSubject.Text = Settings[AppSettings.BackOffice.Key.ExpiredPresentationSubject] + "";
            ExpiredPresentationBody.Text = Settings[AppSettings.BackOffice.Key.ExpiredPresentationBody] + "";
            ExternalUrlAuthenticationSubject.Text = Settings[AppSettings.BackOffice.Key.ExternalUrlAuthenticationSubject] + "";
            ExternalUrlAuthenticationBody.Text = Settings[AppSettings.BackOffice.Key.ExternalUrlAuthenticationBody] + "";
            InvitationEmailPattern.Text = Settings[AppSettings.BackOffice.Key.InvitationEmailPattern] + "";
            InvitationEmailSubject.Text = Settings[AppSettings.BackOffice.Key.InvitationEmailSubject] + "";
            InvitationEmailBody.Text = Settings[AppSettings.BackOffice.Key.InvitationEmailBody] + "";
            AccountCreationSubject.Text = Settings[AppSettings.BackOffice.Key.AccountCreationSubject] + "";
            AccountCreationBody.Text = Settings[AppSettings.BackOffice.Key.AccountCreationBody] + "";
            AccountConfirmationSubject.Text = Settings[AppSettings.BackOffice.Key.AccountConfirmationSubject] + "";
            AccountConfirmationBody.Text = Settings[AppSettings.BackOffice.Key.AccountConfirmationBody] + "";
            LogoutTimeout.Text = Settings[AppSettings.BackOffice.Key.LogoutTimeout] + "";
			// The three delivery patterns use constants, while the streaming entries after them
			// use literal keys.
			StreamingDeliveryPatternInput.Text = Settings[AppSettings.BackOffice.Key.StreamingDeliveryPatternInput] + "";
            StreamingDeliveryPatternMobile.Text = Settings[AppSettings.BackOffice.Key.StreamingDeliveryPatternMobile] + "";
            StreamingDeliveryPatternOutput.Text = Settings[AppSettings.BackOffice.Key.StreamingDeliveryPatternOutput] + "";
            // The streaming inputs, mobiles and outputs each have live expression, live streamer
            // and replication URL entries; the mobiles have an extra HTTP set of the same three.
            StreamingImagesMask.Text = Settings["STREAMING_IMAGES_MASK"] + "";
            StreamingInputLiveExpression.Text = Settings["STREAMING_INPUTS_LIVEEXPRESSION"] + "";
            StreamingInputLiveStreamer.Text = Settings["STREAMING_INPUTS_LIVESTREAMER"] + "";
            StreamingInputReplicationUrl.Text = Settings["STREAMING_INPUTS_REPLICATIONURL"] + "";
            StreamingMobileLiveExpression.Text = Settings["STREAMING_MOBILES_LIVEEXPRESSION"] + "";
            StreamingMobileLiveStreamer.Text = Settings["STREAMING_MOBILES_LIVESTREAMER"] + "";
            StreamingMobileReplicationUrl.Text = Settings["STREAMING_MOBILES_REPLICATIONURL"] + "";
            StreamingMobileHttpLiveExpression.Text = Settings["STREAMING_MOBILES_HTTPLIVEEXPRESSION"] + "";
            StreamingMobileHttpLiveStreamer.Text = Settings["STREAMING_MOBILES_HTTPLIVESTREAMER"] + "";
            StreamingMobileHttpReplicationUrl.Text = Settings["STREAMING_MOBILES_HTTPREPLICATIONURL"] + "";
            StreamingOutputLiveExpression.Text = Settings["STREAMING_OUTPUTS_LIVEEXPRESSION"] + "";
            StreamingOutputLiveStreamer.Text = Settings["STREAMING_OUTPUTS_LIVESTREAMER"] + "";
            StreamingOutputReplicationUrl.Text = Settings["STREAMING_OUTPUTS_REPLICATIONURL"] + "";
        }
    }

    /// <summary>
    /// Setup the image on a given image control
    /// </summary>
    protected void BindImage(Image control, string image)
    {
        // A null or empty path hides the preview, so the page renders no image element with an
        // empty or root-only URL.
        if (string.IsNullOrEmpty(image))
        {
            control.Visible = false;
        }
        else
        {
            // Visibility is set back to true explicitly because an earlier call, for example on
            // the first load with no stored image, may have hidden it. SaveSettings calls this
            // again after an upload, which brings the preview back.
            control.Visible = true;
            // Stored image paths are relative, for example "members/header/banner-…", and are shown by
            // prefixing this root.
            // The URL is the root header followed by the stored value, with nothing added between
            // them.
            control.ImageUrl = WebConstants.ROOT_HEADER + image;
        }        
    }

    /// <summary>
    /// Get the settings
    /// </summary>
    protected Hashtable GetSettings(params string[] groups)
    {
        // A new SystemSettings is created for each call; no instance is kept on the page between
        // calls.
        SystemSettings systemSettings = new SystemSettings();
        // The params array is passed straight to List, so GetSettings() with no arguments passes
        // an empty array.
        return systemSettings.List(groups);
    }

    /// <summary>
    /// Save the settings
    /// </summary>
    protected void SaveSettings(object sender, EventArgs e)
    {
        // A separate SystemSettings instance is used for the save, created the same way as in
        // GetSettings.
        SystemSettings systemSettings = new SystemSettings();

        // The table starts empty and gets only the keys set below. The three image keys are set
        // only inside the upload or cleared branches, so when neither branch runs they are left
        // out of the table given to Save.
        Hashtable settings = new Hashtable();
        settings[SystemSettings.Keys.Session.AssetID] = AssetID.Text;
        settings[SystemSettings.Keys.Session.AssetPassword] = AssetPassword.Text;
        settings[SystemSettings.Keys.Session.Plugin] = Plugin.Text;
        // Read through InnerText, so the value saved is the control's text content.
        settings["PRESENTATIONS_EXPIRATIONMESSAGE"] = ExpiredPresentationMessage.InnerText;
        settings["SESSIONS_DURATIONINMINUTES"] = SessionsDurationInMinutes.Text;
        settings["SESSIONS_DURATIONTOOLTIP"] = SessionDurationTooltip.Text;
        settings["SYSTEM_NAMES_TITLE"] = ApplicationTitle.Text;
        settings["SYSTEM_EMAILS_MAINTENANCE"] = SystemMaintenanceEmailAddress.Text;
        settings["SESSIONS_NEARLYMAXIMUMSESSIONSTOCONCURRENTUSERSRATIOTHRESHOLDINPERCENTAGES"] = NearlyMaximumSessionsToConcurrentUsersRatioThresholdInPercentages.Text;
        settings["SESSIONS_MINIMUMTIMERELATEDTONEARLYMAXIMUMSESSIONSTOCONCURRENTUSERSRATIOTHRESHOLDINSECONDS"] = MinimumTimeRelatedToNearlyMaximumSessionsToConcurrentUsersRatioThresholdInSeconds.Text;
        settings["SYSTEM_EMAILS_NOREPLY"] = SystemNoReplyEmailAddress.Text;
        settings["SYSTEM_EMAILS_COMMENTS"] = SystemCommentsEmailAddress.Text;
        // The Google Tag Manager key and the Facebook and Twitter keys that follow mirror the load
        // order in Page_Load one to one.
        settings["TRANSLATIONS_DASHBOARDURL"] = TranslationsDashboardUrl.Text;        
        settings["GTM_ACCOUNTIDANDCONTAINERID"] = GtmAccountIdAndContainerId.Text;
        settings["FACEBOOK_KEY"] = FacebookKey.Text;
        settings["FACEBOOK_SECRET"] = FacebookSecret.Text;
        settings["FACEBOOK_APIENDPOINTURI"] = FacebookApiEndpointUri.Text;
        settings["FACEBOOK_AUTHORIZATIONENDPOINTURI"] = FacebookAuthorizationEndpointUri.Text;
        settings["FACEBOOK_TOKENENDPOINTURI"] = FacebookTokenEndpointUri.Text;
        settings["FACEBOOK_STORAGE_KEYS_IDENTITY_KEYSTRING"] = FacebookStorageKeysIdentityKeystring.Text;
        settings["FACEBOOK_STORAGE_KEYS_IDENTITY_EXPIRATIONSTRING"] = FacebookStorageKeysIdentityExpirationString.Text;
        settings["FACEBOOK_STORAGE_KEYS_TOKEN_KEYSTRING"] = FacebookStorageKeysTokenKeystring.Text;
        settings["FACEBOOK_STORAGE_KEYS_TOKEN_EXPIRATIONSTRING"] = FacebookStorageKeysTokenExpirationString.Text;
        settings["FACEBOOK_STORAGE_KEYS_TOKEN_EXPIREIN"] = FacebookStorageKeysTokenExpireIn.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_ID"] = FacebookRequestParametersClientId.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_SECRET"] = FacebookRequestParametersClientSecret.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_SCOPE"] = FacebookRequestParametersClientScope.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_REDIRECTURI"] = FacebookRequestParametersClientRedirectUri.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_RESPONSETYPE"] = FacebookRequestParametersClientResponseType.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_CLIENT_STATE"] = FacebookRequestParametersClientState.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_ACCESSTOKEN"] = FacebookRequestParametersEmbeddedAccessToken.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_REFRESHTOKEN"] = FacebookRequestParametersEmbeddedRefreshToken.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_EXPIRESIN"] = FacebookRequestParametersEmbeddedExpiresIn.Text;
        settings["FACEBOOK_REQUEST_PARAMETERS_EMBEDDED_UID"] = FacebookRequestParametersEmbeddedUid.Text;
        settings["FACEBOOK_OPENGRAPH_CLIENT_APP_NAMESPACE"] = FacebookOpenGraphClientAppNamespace.Text;
        settings["FACEBOOK_OPENGRAPH_CLIENT_ACTION_NAME"] = FacebookOpenGraphClientActionName.Text;
        settings["FACEBOOK_OPENGRAPH_CLIENT_OBJECT_NAME"] = FacebookOpenGraphClientObjectName.Text;
        // The Twitter entries use literal keys in the same way as the Facebook ones above.
        settings["TWITTER_KEY"] = TwitterKey.Text;
        settings["TWITTER_SECRET"] = TwitterSecret.Text;
        settings["TWITTER_REQUEST_TOKEN_ENDPOINT_URI"] = TwitterRequestTokenEndpointUri.Text;
        settings["TWITTER_ACCESS_TOKEN_ENDPOINT_URI"] = TwitterAccessTokenEndpointUri.Text;
        settings["TWITTER_AUTHORIZATION_ENDPOINT_URI"] = TwitterAuthorizationEndpointUri.Text;
        settings["TWITTER_REQUEST_AUTHENTICATION_CALLBACK_URI"] = TwitterRequestAuthenticationCallbackUri.Text;
        settings["TWITTER_REQUEST_TOKEN_CONSUMER_KEY"] = TwitterRequestTokenConsumerKey.Text;
        settings["TWITTER_REQUEST_TOKEN_CONSUMER_SECRET"] = TwitterRequestTokenConsumerSecret.Text;
        settings["TWITTER_REQUEST_TOKEN_EXPIREINOFFSET"] = TwitterRequestTokenExpireInOffset.Text;
        settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_CONSUMER_KEY"] = TwitterAccessTokenStorageKeysConsumerKey.Text;
        settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_CONSUMER_SECRET"] = TwitterAccessTokenStorageKeysConsumerSecret.Text;
        settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_TOKEN"] = TwitterAccessTokenStorageKeysToken.Text;
        settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_TOKENSECRET"] = TwitterAccessTokenStorageKeysTokenSecret.Text;
        settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_USERID"] = TwitterAccessTokenStorageKeysUserId.Text;
        settings["TWITTER_ACCESSTOKEN_STORAGE_KEYS_SCREENNAME"] = TwitterAccessTokenStorageKeysScreenName.Text;
        // Publisher and email-template entries use the same constants that Page_Load reads them
        // with.
        settings[AppSettings.BackOffice.Key.PublisherSenderName] = PublisherSenderName.Text;
        settings[AppSettings.BackOffice.Key.PublisherSenderMail] = PublisherSenderMail.Text;
        settings[AppSettings.BackOffice.Key.WelcomePagePublishingInitialSubject] = WelcomePagePublishingInitialSubject.Text;
        settings[AppSettings.BackOffice.Key.WelcomePagePublishingInitialBody] = WelcomePagePublishingInitialBody.Text;
        settings[AppSettings.BackOffice.Key.WelcomePagePublishingSubject] = WelcomePagePublishingSubject.Text;
        settings[AppSettings.BackOffice.Key.WelcomePagePublishingBody] = WelcomePagePublishingBody.Text;
        settings[AppSettings.BackOffice.Key.BurningSubject] = BurningSubject.Text;
        settings[AppSettings.BackOffice.Key.BurningBody] = BurningBody.Text;
        settings[AppSettings.BackOffice.Key.ExpiredPresentationSubject] = ExpiredPresentationSubject.Text;
        settings[AppSettings.BackOffice.Key.ExpiredPresentationBody] = ExpiredPresentationBody.Text;
        settings[AppSettings.BackOffice.Key.ExternalUrlAuthenticationSubject] = ExternalUrlAuthenticationSubject.Text;
        settings[AppSettings.BackOffice.Key.ExternalUrlAuthenticationBody] = ExternalUrlAuthenticationBody.Text;
        settings[AppSettings.BackOffice.Key.InvitationEmailPattern] = InvitationEmailPattern.Text;
        settings[AppSettings.BackOffice.Key.InvitationEmailSubject] = InvitationEmailSubject.Text;
        settings[AppSettings.BackOffice.Key.InvitationEmailBody] = InvitationEmailBody.Text;
        settings[AppSettings.BackOffice.Key.AccountCreationSubject] = AccountCreationSubject.Text;
        settings[AppSettings.BackOffice.Key.AccountCreationBody] = AccountCreationBody.Text;
        settings[AppSettings.BackOffice.Key.AccountConfirmationSubject] = AccountConfirmationSubject.Text;
        settings[AppSettings.BackOffice.Key.AccountConfirmationBody] = AccountConfirmationBody.Text;
        settings[AppSettings.BackOffice.Key.LogoutTimeout] = LogoutTimeout.Text;
		settings[AppSettings.BackOffice.Key.StreamingDeliveryPatternInput] = StreamingDeliveryPatternInput.Text;
        settings[AppSettings.BackOffice.Key.StreamingDeliveryPatternMobile] = StreamingDeliveryPatternMobile.Text;
        settings[AppSettings.BackOffice.Key.StreamingDeliveryPatternOutput] = StreamingDeliveryPatternOutput.Text;
        // The streaming entries are saved with the same literal keys Page_Load reads, twelve in
        // all across inputs, mobiles and outputs.
        settings["STREAMING_IMAGES_MASK"] = StreamingImagesMask.Text;
        settings["STREAMING_INPUTS_LIVEEXPRESSION"] = StreamingInputLiveExpression.Text;
        settings["STREAMING_INPUTS_LIVESTREAMER"] = StreamingInputLiveStreamer.Text;
        settings["STREAMING_INPUTS_REPLICATIONURL"] = StreamingInputReplicationUrl.Text;
        settings["STREAMING_MOBILES_LIVEEXPRESSION"] = StreamingMobileLiveExpression.Text;
        settings["STREAMING_MOBILES_LIVESTREAMER"] = StreamingMobileLiveStreamer.Text;
        settings["STREAMING_MOBILES_REPLICATIONURL"] = StreamingMobileReplicationUrl.Text;
        settings["STREAMING_MOBILES_HTTPLIVEEXPRESSION"] = StreamingMobileHttpLiveExpression.Text;
        settings["STREAMING_MOBILES_HTTPLIVESTREAMER"] = StreamingMobileHttpLiveStreamer.Text;
        settings["STREAMING_MOBILES_HTTPREPLICATIONURL"] = StreamingMobileHttpReplicationUrl.Text;
        settings["STREAMING_OUTPUTS_LIVEEXPRESSION"] = StreamingOutputLiveExpression.Text;
        settings["STREAMING_OUTPUTS_LIVESTREAMER"] = StreamingOutputLiveStreamer.Text;
        settings["STREAMING_OUTPUTS_REPLICATIONURL"] = StreamingOutputReplicationUrl.Text;        

        // HasFile is false when no file was chosen or the posted file is empty. In that case the
        // title setting is either cleared by the branch below or left out of the table.
        if (TitleLogo.HasFile)
        {
            // The name is "banner-" followed by 14 digits for year, month, day, hour, minute and
            // second, then the uploaded file's extension, for example "banner-" plus
            // "20xx0101120000.png". Two uploads in the same second with the same extension get the
            // same name, and the later one overwrites the earlier.
            string newFilename = string.Format("banner-{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), Path.GetExtension(TitleLogo.FileName));
            // Server.MapPath resolves the app-relative folder to a physical path. The file is
            // written before its path is put into the table, so Save never records a path for a
            // file that was not stored.
            TitleLogo.SaveAs(Server.MapPath("~/members/header/") + newFilename);
            // The stored path has no leading "~/" or slash, matching the relative form BindImage
            // expects.
            settings["SYSTEM_IMAGES_TITLE"] = "members/header/" + newFilename;
            // Page_Load does not rebind on postbacks, so the preview is rebound here to show the
            // newly uploaded file at once.
            BindImage(TitleLogoImage, Convert.ToString(settings["SYSTEM_IMAGES_TITLE"]));
        }
        else if ((string.IsNullOrEmpty(TitleLogoImage.ImageUrl)) || TitleLogoImage.ImageUrl.Contains(WebConstants.ROOT_HEADER +"/members/images/google_logo.gif"))  // No image
        {
            // An empty string is stored when the preview has no URL or its URL contains the given
            // default image path, which clears the stored title image. A preview of a custom image
            // with no new upload leaves the key out of the table.
            settings["SYSTEM_IMAGES_TITLE"] = "";
        }

        if (DialogLogo.HasFile)
        {
            // The "popup-banner-" prefix keeps popup files apart from title files saved in the
            // same folder in the same second, since both use the same timestamp format.
            string newFilename = string.Format("popup-banner-{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), Path.GetExtension(DialogLogo.FileName));
            // The popup logo goes to the same physical folder as the title logo.
            DialogLogo.SaveAs(Server.MapPath("~/members/header/") + newFilename);
            // Stored as a relative path in the same form as the title image.
            settings["SYSTEM_IMAGES_POPUP"] = "members/header/" + newFilename;
            // Rebinding shows the new popup logo in this response, as for the title logo.
            BindImage(DialogLogoImage, Convert.ToString(settings["SYSTEM_IMAGES_POPUP"]));
        }
        else if ((string.IsNullOrEmpty(DialogLogoImage.ImageUrl)) || DialogLogoImage.ImageUrl.Contains(WebConstants.ROOT_HEADER + "/members/header/banner.jpg"))  // No image
        {
            // Cleared when the preview is empty or its URL contains the header banner path given
            // here; otherwise the key is omitted as above.
            settings["SYSTEM_IMAGES_POPUP"] = "";
        }

        if (MobileLogo.HasFile)
        {
            // The mobile logo reuses the "banner-" prefix, but it is saved in a different folder,
            // so it does not collide with a title logo uploaded in the same second.
            string newFilename = string.Format("banner-{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), Path.GetExtension(MobileLogo.FileName));
            // Written under "~/m/admin/system/header/", and the stored path below starts with that
            // folder without the "~/".
            MobileLogo.SaveAs(Server.MapPath("~/m/admin/system/header/") + newFilename);
            // This path is later shown by BindImage, which puts the same root header before it as
            // for the other two logos.
            settings["SYSTEM_IMAGES_MOBILE"] = "m/admin/system/header/" + newFilename;
            // Rebinding makes the new mobile preview visible in this response.
            BindImage(MobileLogoImage, Convert.ToString(settings["SYSTEM_IMAGES_MOBILE"]));
        }
        else if ((string.IsNullOrEmpty(MobileLogoImage.ImageUrl)) || MobileLogoImage.ImageUrl.Contains(WebConstants.ROOT_MOBILE + WebConstants.DEFAULT_MOBILE_LOGO))  // No image
        {
            // Here the default test compares the preview URL against ROOT_MOBILE followed by
            // DEFAULT_MOBILE_LOGO instead of a literal path, and a match clears the stored mobile
            // image.
            settings["SYSTEM_IMAGES_MOBILE"] = "";
        }

        // Save runs once, after every upload has been written to disk, with all form values plus
        // whichever image keys the branches above set. The handler does not redirect, so the
        // response shows the posted values and any rebound previews.
        systemSettings.Save(settings);
    }
}
