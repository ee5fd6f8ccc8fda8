using Lorrovan.Common;
using System.Windows;
using Lorrovan.Controller;

namespace Lorrovan.View
{
    public class LyricsView 
    {
        /// <summary>
        /// Stores each argument as given with no checks, so null or empty strings are accepted here
        /// and only show up through HasBody and HasBacklink.
        /// </summary>
        public LyricsView(
            string isrc, 
            string body, 
            string language, 
            string copyright, 
            string backlinkUrl, 
            bool restricted)
        {
            this.mIsrc = isrc;
            this.mBody = body;
            this.mLanguage = language;
            this.mCopyright = copyright;
            this.mBacklinkUrl = backlinkUrl;
            this.mRestricted = restricted;
        }

        private string mIsrc;

        public string Isrc
        {
            get { return mIsrc; }
            set { mIsrc = value; }
        }

        private string mBody;

        public string Body
        {
            get { return mBody; }
            set { mBody = value; }
        }

        private string mLanguage;

        public string Language
        {
            get { return mLanguage; }
            set { mLanguage = value; }
        }

        private string mCopyright;

        public string Copyright
        {
            get { return mCopyright; }
            set { mCopyright = value; }
        }

        private string mBacklinkUrl;

        public string BacklinkUrl
        {
            get { return mBacklinkUrl; }
            set { mBacklinkUrl = value; }
        }

        private bool mRestricted;

        public bool Restricted
        {
            get { return mRestricted; }
            set { mRestricted = value; }
        }

        public bool HasBody
        {
            // False for both null and "", e.g. Body = "" gives HasBody false.
            get { return !string.IsNullOrEmpty(mBody); }
        }

        public bool HasBacklink
        {
            get { return !string.IsNullOrEmpty(mBacklinkUrl); }
        }
    }
}
