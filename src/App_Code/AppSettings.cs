/// <summary>
/// Names of the application's settings
/// </summary>
public static class AppSettings
{
    /// <summary>
    /// Settings of the back office
    /// </summary>
    public static class BackOffice
    {
        /// <summary>
        /// Groups of the settings store
        /// </summary>
        public static class SettingGroup
        {
            /// <summary>
            /// SystemSettings.List matches these names against each entry's group attribute through
            /// Array.IndexOf, so a match is exact and case-sensitive; an entry whose group is
            /// neither name is left out of a listing of these groups, as the first page test shows
            /// by moving SESSION_PLUGIN to "Other".
            /// </summary>
            public const string EndUser = "EndUser";
            public const string ConfirmationsEmail = "ConfirmationsEmail";
        }

        /// <summary>
        /// Keys of the settings store
        /// </summary>
        public static class Key
        {
            /// <summary>
            /// Each key must equal a key attribute already present in App_Data/SystemSettings.xml,
            /// because SystemSettings.Save only rewrites entries it finds there; a value posted
            /// under a key missing from the file is not added and is not stored.
            /// </summary>
            public const string PublisherSenderName = "EMAILS_PUBLISHER_SENDERNAME";
            public const string PublisherSenderMail = "EMAILS_PUBLISHER_SENDERMAIL";
            public const string WelcomePagePublishingInitialSubject = "EMAILS_WELCOMEPAGEPUBLISHING_INITIAL_SUBJECT";
            public const string WelcomePagePublishingInitialBody = "EMAILS_WELCOMEPAGEPUBLISHING_INITIAL_BODY";
            public const string WelcomePagePublishingSubject = "EMAILS_WELCOMEPAGEPUBLISHING_SUBJECT";
            public const string WelcomePagePublishingBody = "EMAILS_WELCOMEPAGEPUBLISHING_BODY";
            /// <summary>
            /// The page tests address this entry by its literal text, so renaming the string also
            /// means changing the stored file and those tests.
            /// </summary>
            public const string BurningSubject = "EMAILS_BURNING_SUBJECT";
            public const string BurningBody = "EMAILS_BURNING_BODY";
            public const string ExpiredPresentationSubject = "EMAILS_EXPIREDPRESENTATION_SUBJECT";
            public const string ExpiredPresentationBody = "EMAILS_EXPIREDPRESENTATION_BODY";
            public const string ExternalUrlAuthenticationSubject = "EMAILS_EXTERNALURLAUTHENTICATION_SUBJECT";
            public const string ExternalUrlAuthenticationBody = "EMAILS_EXTERNALURLAUTHENTICATION_BODY";
            public const string InvitationEmailPattern = "EMAILS_INVITATION_PATTERN";
            public const string InvitationEmailSubject = "EMAILS_INVITATION_SUBJECT";
            public const string InvitationEmailBody = "EMAILS_INVITATION_BODY";
            public const string AccountCreationSubject = "EMAILS_ACCOUNTCREATION_SUBJECT";
            public const string AccountCreationBody = "EMAILS_ACCOUNTCREATION_BODY";
            public const string AccountConfirmationSubject = "EMAILS_ACCOUNTCONFIRMATION_SUBJECT";
            public const string AccountConfirmationBody = "EMAILS_ACCOUNTCONFIRMATION_BODY";
            /// <summary>
            /// Unlike the SESSION_ keys in SystemSettings.Keys, this one carries the SESSIONS_
            /// prefix; lookups compare the full string, so the prefix must match the stored key
            /// exactly.
            /// </summary>
            public const string LogoutTimeout = "SESSIONS_LOGOUTTIMEOUT";
            public const string StreamingDeliveryPatternInput = "STREAMING_DELIVERYPATTERNS_INPUT";
            public const string StreamingDeliveryPatternMobile = "STREAMING_DELIVERYPATTERNS_MOBILE";
            public const string StreamingDeliveryPatternOutput = "STREAMING_DELIVERYPATTERNS_OUTPUT";
        }
    }
}
