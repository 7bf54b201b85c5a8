<%@ Page Language="C#" AutoEventWireup="true" CodeFile="default.aspx.cs" Inherits="admin_systemsettings_default" ValidateRequest="false" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>System settings</title>
    <style>.tabs a.selected { font-weight: bold; }</style>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h1>System settings</h1>
        <asp:HiddenField ID="ActiveTab" runat="server" />
        <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1">
            <Tabs>
                <telerik:RadTab Text="End-User" Value="End-User" />
                <telerik:RadTab Text="General" Value="General" />
                <telerik:RadTab Text="Custom" Value="Custom" />
            </Tabs>
        </telerik:RadTabStrip>
        <telerik:RadMultiPage ID="RadMultiPage1" runat="server">
            <telerik:RadPageView ID="EndUserView" runat="server">
                <p><label>Title logo <asp:FileUpload ID="TitleLogo" runat="server" /></label> <asp:Image ID="TitleLogoImage" runat="server" AlternateText="Title logo" /></p>
                <p><label>Dialog logo <asp:FileUpload ID="DialogLogo" runat="server" /></label> <asp:Image ID="DialogLogoImage" runat="server" AlternateText="Dialog logo" /></p>
                <p><label>Mobile logo <asp:FileUpload ID="MobileLogo" runat="server" /></label> <asp:Image ID="MobileLogoImage" runat="server" AlternateText="Mobile logo" /></p>
                <p><label>Application title <asp:TextBox ID="ApplicationTitle" runat="server" /></label></p>
                <p><label>Expired presentation message <textarea id="ExpiredPresentationMessage" runat="server" rows="6" cols="80"></textarea></label></p>
                <p><label>Session duration (minutes) <asp:TextBox ID="SessionsDurationInMinutes" runat="server" /></label></p>
                <p><label>Session duration tooltip <asp:TextBox ID="SessionDurationTooltip" runat="server" /></label></p>
                <p><label>Logout timeout <asp:TextBox ID="LogoutTimeout" runat="server" /></label></p>
                <p><label>Nearly maximum sessions to concurrent users ratio threshold (%) <asp:TextBox ID="NearlyMaximumSessionsToConcurrentUsersRatioThresholdInPercentages" runat="server" /></label></p>
                <p><label>Minimum time related to that threshold (seconds) <asp:TextBox ID="MinimumTimeRelatedToNearlyMaximumSessionsToConcurrentUsersRatioThresholdInSeconds" runat="server" /></label></p>
                <p><label>Asset ID <asp:TextBox ID="AssetID" runat="server" /></label></p>
                <p><label>Asset password <asp:TextBox ID="AssetPassword" runat="server" /></label></p>
                <p><label>Plugin <asp:TextBox ID="Plugin" runat="server" /></label></p>
            </telerik:RadPageView>
            <telerik:RadPageView ID="GeneralView" runat="server">
                <p><label>Maintenance e-mail address <asp:TextBox ID="SystemMaintenanceEmailAddress" runat="server" /></label></p>
                <p><label>No-reply e-mail address <asp:TextBox ID="SystemNoReplyEmailAddress" runat="server" /></label></p>
                <p><label>Comments e-mail address <asp:TextBox ID="SystemCommentsEmailAddress" runat="server" /></label></p>
                <p><label>Translations dashboard URL <asp:TextBox ID="TranslationsDashboardUrl" runat="server" /></label></p>
                <p><label>Publisher sender name <asp:TextBox ID="PublisherSenderName" runat="server" /></label></p>
                <p><label>Publisher sender e-mail <asp:TextBox ID="PublisherSenderMail" runat="server" /></label></p>
                <p><label>Welcome page first publishing subject <asp:TextBox ID="WelcomePagePublishingInitialSubject" runat="server" /></label></p>
                <p><label>Welcome page first publishing body <asp:TextBox ID="WelcomePagePublishingInitialBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>Welcome page publishing subject <asp:TextBox ID="WelcomePagePublishingSubject" runat="server" /></label></p>
                <p><label>Welcome page publishing body <asp:TextBox ID="WelcomePagePublishingBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>Burning subject <asp:TextBox ID="BurningSubject" runat="server" /></label></p>
                <p><label>Burning body <asp:TextBox ID="BurningBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>Expired presentation subject <asp:TextBox ID="ExpiredPresentationSubject" runat="server" /></label></p>
                <p><label>Expired presentation body <asp:TextBox ID="ExpiredPresentationBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>External URL authentication subject <asp:TextBox ID="ExternalUrlAuthenticationSubject" runat="server" /></label></p>
                <p><label>External URL authentication body <asp:TextBox ID="ExternalUrlAuthenticationBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>Invitation e-mail pattern <asp:TextBox ID="InvitationEmailPattern" runat="server" /></label></p>
                <p><label>Invitation subject <asp:TextBox ID="InvitationEmailSubject" runat="server" /></label></p>
                <p><label>Invitation body <asp:TextBox ID="InvitationEmailBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>Account creation subject <asp:TextBox ID="AccountCreationSubject" runat="server" /></label></p>
                <p><label>Account creation body <asp:TextBox ID="AccountCreationBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>Account confirmation subject <asp:TextBox ID="AccountConfirmationSubject" runat="server" /></label></p>
                <p><label>Account confirmation body <asp:TextBox ID="AccountConfirmationBody" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></label></p>
                <p><label>Streaming delivery pattern, input <asp:TextBox ID="StreamingDeliveryPatternInput" runat="server" /></label></p>
                <p><label>Streaming delivery pattern, mobile <asp:TextBox ID="StreamingDeliveryPatternMobile" runat="server" /></label></p>
                <p><label>Streaming delivery pattern, output <asp:TextBox ID="StreamingDeliveryPatternOutput" runat="server" /></label></p>
                <p><label>Streaming images mask <asp:TextBox ID="StreamingImagesMask" runat="server" /></label></p>
                <p><label>Streaming input live expression <asp:TextBox ID="StreamingInputLiveExpression" runat="server" /></label></p>
                <p><label>Streaming input live streamer <asp:TextBox ID="StreamingInputLiveStreamer" runat="server" /></label></p>
                <p><label>Streaming input replication URL <asp:TextBox ID="StreamingInputReplicationUrl" runat="server" /></label></p>
                <p><label>Streaming mobile live expression <asp:TextBox ID="StreamingMobileLiveExpression" runat="server" /></label></p>
                <p><label>Streaming mobile live streamer <asp:TextBox ID="StreamingMobileLiveStreamer" runat="server" /></label></p>
                <p><label>Streaming mobile replication URL <asp:TextBox ID="StreamingMobileReplicationUrl" runat="server" /></label></p>
                <p><label>Streaming mobile HTTP live expression <asp:TextBox ID="StreamingMobileHttpLiveExpression" runat="server" /></label></p>
                <p><label>Streaming mobile HTTP live streamer <asp:TextBox ID="StreamingMobileHttpLiveStreamer" runat="server" /></label></p>
                <p><label>Streaming mobile HTTP replication URL <asp:TextBox ID="StreamingMobileHttpReplicationUrl" runat="server" /></label></p>
                <p><label>Streaming output live expression <asp:TextBox ID="StreamingOutputLiveExpression" runat="server" /></label></p>
                <p><label>Streaming output live streamer <asp:TextBox ID="StreamingOutputLiveStreamer" runat="server" /></label></p>
                <p><label>Streaming output replication URL <asp:TextBox ID="StreamingOutputReplicationUrl" runat="server" /></label></p>
            </telerik:RadPageView>
            <telerik:RadPageView ID="CustomView" runat="server">
                <p><label>GTM account ID and container ID <asp:TextBox ID="GtmAccountIdAndContainerId" runat="server" /></label></p>
                <p><label>Facebook key <asp:TextBox ID="FacebookKey" runat="server" /></label></p>
                <p><label>Facebook secret <asp:TextBox ID="FacebookSecret" runat="server" /></label></p>
                <p><label>Facebook API endpoint URI <asp:TextBox ID="FacebookApiEndpointUri" runat="server" /></label></p>
                <p><label>Facebook authorization endpoint URI <asp:TextBox ID="FacebookAuthorizationEndpointUri" runat="server" /></label></p>
                <p><label>Facebook token endpoint URI <asp:TextBox ID="FacebookTokenEndpointUri" runat="server" /></label></p>
                <p><label>Facebook storage keys identity keystring <asp:TextBox ID="FacebookStorageKeysIdentityKeystring" runat="server" /></label></p>
                <p><label>Facebook storage keys identity expiration string <asp:TextBox ID="FacebookStorageKeysIdentityExpirationString" runat="server" /></label></p>
                <p><label>Facebook storage keys token keystring <asp:TextBox ID="FacebookStorageKeysTokenKeystring" runat="server" /></label></p>
                <p><label>Facebook storage keys token expiration string <asp:TextBox ID="FacebookStorageKeysTokenExpirationString" runat="server" /></label></p>
                <p><label>Facebook storage keys token expire in <asp:TextBox ID="FacebookStorageKeysTokenExpireIn" runat="server" /></label></p>
                <p><label>Facebook request parameters client ID <asp:TextBox ID="FacebookRequestParametersClientId" runat="server" /></label></p>
                <p><label>Facebook request parameters client secret <asp:TextBox ID="FacebookRequestParametersClientSecret" runat="server" /></label></p>
                <p><label>Facebook request parameters client scope <asp:TextBox ID="FacebookRequestParametersClientScope" runat="server" /></label></p>
                <p><label>Facebook request parameters client redirect URI <asp:TextBox ID="FacebookRequestParametersClientRedirectUri" runat="server" /></label></p>
                <p><label>Facebook request parameters client response type <asp:TextBox ID="FacebookRequestParametersClientResponseType" runat="server" /></label></p>
                <p><label>Facebook request parameters client state <asp:TextBox ID="FacebookRequestParametersClientState" runat="server" /></label></p>
                <p><label>Facebook request parameters embedded access token <asp:TextBox ID="FacebookRequestParametersEmbeddedAccessToken" runat="server" /></label></p>
                <p><label>Facebook request parameters embedded refresh token <asp:TextBox ID="FacebookRequestParametersEmbeddedRefreshToken" runat="server" /></label></p>
                <p><label>Facebook request parameters embedded expires in <asp:TextBox ID="FacebookRequestParametersEmbeddedExpiresIn" runat="server" /></label></p>
                <p><label>Facebook request parameters embedded UID <asp:TextBox ID="FacebookRequestParametersEmbeddedUid" runat="server" /></label></p>
                <p><label>Facebook open graph client app namespace <asp:TextBox ID="FacebookOpenGraphClientAppNamespace" runat="server" /></label></p>
                <p><label>Facebook open graph client action name <asp:TextBox ID="FacebookOpenGraphClientActionName" runat="server" /></label></p>
                <p><label>Facebook open graph client object name <asp:TextBox ID="FacebookOpenGraphClientObjectName" runat="server" /></label></p>
                <p><label>Twitter key <asp:TextBox ID="TwitterKey" runat="server" /></label></p>
                <p><label>Twitter secret <asp:TextBox ID="TwitterSecret" runat="server" /></label></p>
                <p><label>Twitter request token endpoint URI <asp:TextBox ID="TwitterRequestTokenEndpointUri" runat="server" /></label></p>
                <p><label>Twitter access token endpoint URI <asp:TextBox ID="TwitterAccessTokenEndpointUri" runat="server" /></label></p>
                <p><label>Twitter authorization endpoint URI <asp:TextBox ID="TwitterAuthorizationEndpointUri" runat="server" /></label></p>
                <p><label>Twitter request authentication callback URI <asp:TextBox ID="TwitterRequestAuthenticationCallbackUri" runat="server" /></label></p>
                <p><label>Twitter request token consumer key <asp:TextBox ID="TwitterRequestTokenConsumerKey" runat="server" /></label></p>
                <p><label>Twitter request token consumer secret <asp:TextBox ID="TwitterRequestTokenConsumerSecret" runat="server" /></label></p>
                <p><label>Twitter request token expire in offset <asp:TextBox ID="TwitterRequestTokenExpireInOffset" runat="server" /></label></p>
                <p><label>Twitter access token storage keys consumer key <asp:TextBox ID="TwitterAccessTokenStorageKeysConsumerKey" runat="server" /></label></p>
                <p><label>Twitter access token storage keys consumer secret <asp:TextBox ID="TwitterAccessTokenStorageKeysConsumerSecret" runat="server" /></label></p>
                <p><label>Twitter access token storage keys token <asp:TextBox ID="TwitterAccessTokenStorageKeysToken" runat="server" /></label></p>
                <p><label>Twitter access token storage keys token secret <asp:TextBox ID="TwitterAccessTokenStorageKeysTokenSecret" runat="server" /></label></p>
                <p><label>Twitter access token storage keys user ID <asp:TextBox ID="TwitterAccessTokenStorageKeysUserId" runat="server" /></label></p>
                <p><label>Twitter access token storage keys screen name <asp:TextBox ID="TwitterAccessTokenStorageKeysScreenName" runat="server" /></label></p>
            </telerik:RadPageView>
        </telerik:RadMultiPage>
        <asp:Button ID="Save" runat="server" Text="Save" OnClick="SaveSettings" />
    </form>
</body>
</html>
