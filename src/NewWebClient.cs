/*
 * Gives every request this client creates the Timeout value, in milliseconds.
 */
using System;
using System.Net;

namespace NorlaTro
{
    public class NewWebClient : WebClient
    {
        public int Timeout { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);
            // Read on each request, so changing Timeout affects only later calls.
            result.Timeout = this.Timeout;
            return result;
        }
    }
}
