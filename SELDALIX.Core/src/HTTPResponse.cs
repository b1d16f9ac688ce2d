/*
 * Carries the result of an HTTP call: the status code, the body text, headers by name and an error
 * message.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SELDALIX.Core
{
    public class HTTPResponse
    {
        public int StatusCode { get; set; }
        public string Content { get; set; }
        public Dictionary<string,string> Headers { get; set; }
        public string ErrorMessage { get; set; }
    }
}
