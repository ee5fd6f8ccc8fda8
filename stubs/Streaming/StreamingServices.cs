// Stand-in for the streaming services' servers (Qobuz, TIDAL, HighResAudio) and Last.fm's:
// an account signs in with a non-empty name and password, and its catalogue is empty.
namespace Stubs.Streaming
{
    public sealed class StreamingServer
    {
        public StreamingServer(string name, string[] qualities)
        {
            Name = name;
            Qualities = qualities;
        }

        public string Name { get; }

        // The stream qualities the service offers, lowest first.
        public string[] Qualities { get; }

        // The session of the signed-in account; null when the server refuses the name and password.
        public string login(string userName, string password)
        {
            return string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password) ? null : userName;
        }

        // A trial voucher for a new account: the server has none to give.
        public string voucher()
        {
            return null;
        }

        // Albums, tracks and playlists the account can play: none.
        public string[] catalogue(string session)
        {
            return new string[0];
        }
    }
}
