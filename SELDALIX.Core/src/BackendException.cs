/*
 * Wraps backend error text in an exception. When the text looks like JSON, the exception message
 * becomes its "message" field, or a fixed fallback if that field is missing or empty, and the
 * whole body is also deserialized into a BackendMessage. Any other text is used unchanged. The
 * HTTP status is never parsed from the text, so it stays 0 until it is assigned.
 */
using System;
using SELDALIX.Core.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLite;

namespace SELDALIX.Core
{
    public class BackendException : Exception
    {
        private BackendMessage _backendMessage = new BackendMessage();

        public BackendException(string message) : base(ParseMessage(message))
        {
            ParseBackendMessage(message);
        }

        public BackendException(string message, Exception inner) : base(ParseMessage(message), inner)
        {
            ParseBackendMessage(message);
        }


        public int HTTPStatusCode { get; set; }

        public Boolean IsBusinessException { get; set; }

        public Boolean IsConnectionError
        {
            // Zero is the int default, so an exception whose status was never assigned counts as a
            // connection error.
            get { return this.HTTPStatusCode == 0; }
        }

        internal BackendMessage BackendMessage
        {
            get { return _backendMessage; }
            set { _backendMessage = value; }
        }

        private static bool IsValidJson(string input)
        {
            input = input.Trim();
            // This bracket check comes first, so plain text such as "Timeout" never reaches the
            // parser; only a successful parse confirms the input is JSON.
            if ((input.StartsWith("{") && input.EndsWith("}")) || //For object
                (input.StartsWith("[") && input.EndsWith("]"))) //For array
            {
                try
                {
                    JToken jtok = JToken.Parse(input);
                    return true;
                }
                catch (JsonReaderException jex)
                {
                    //Exception in parsing json
                    return false;
                }
                catch (Exception ex) //some other exception
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private static String ParseMessage(String message)
        {
            if (IsValidJson(message))
            {
                // A missing "message" key gives null, which the next check replaces with the
                // fallback text.
                message = (String)JObject.Parse(message)["message"];
                if (string.IsNullOrEmpty(message))
                    message = "Error doing HTTP request";
                return message;
            }
            else
            {
                return message;
            }
        }

        private void ParseBackendMessage(string message)
        {
            if (IsValidJson(message))
            {
                // For JSON input this replaces the field's default instance; for any other input
                // the empty default BackendMessage is kept.
                _backendMessage = JsonConvert.DeserializeObject<BackendMessage>(message);
            }
        }
    }
}
