// Stands in for VxSecurity's NTLM client channel sink (Windows sign-in of remoting calls), which
// is not rebuilt: this provider only passes each call on to the next sink unchanged.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace VxSecurity
{
    public class SecurityClientChannelSinkProvider : IClientChannelSinkProvider
    {
        public SecurityClientChannelSinkProvider(IDictionary properties, ICollection providerData)
        {
        }

        public IClientChannelSinkProvider Next { get; set; }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            return Next == null ? null : Next.CreateSink(channel, url, remoteChannelData);
        }
    }
}
