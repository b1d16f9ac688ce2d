/*
 * Data shapes for the login exchange and for feature flag data. A login request carries the login
 * and password, and the result carries the token, permissions, policy state and metadata. The
 * result also offers a derived copy of the metadata with its comma-separated lists split into
 * arrays.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SELDALIX.Core.Model.Comm
{
    public class AuthenticateRequest
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }

    public class AuthenticateResult
    {
        public bool Success { get; set; }
        public string Token { get; set; }
        public string Permissions { get; set; }
        public bool IsPrivacyPolicyAccepted { get; set; }
        public MetaData MetaData { get; set; }
        /// <summary>
        /// Builds a new object on each read. Affiliation is copied, and each comma-separated string
        /// is split, so "a,b" becomes ["a", "b"]; a null string stays null. MetaData must be set
        /// before this is read.
        /// </summary>
        public MetaDataLD MetaDataLD 
        {
            get { 
                return new MetaDataLD {
                    affiliation = this.MetaData.Affiliation,
                    affiliationCustomers = this.MetaData.AffiliationCustomers?.Split(','),
                    affiliationPcos = this.MetaData.AffiliationPcos?.Split(','),
                };
            }
        }
    }
    public class MetaData
    {
        public string AssignedAreas { get; set; }
        public string Permissions { get; set; }
        public string Affiliation { get; set; }
        public string AffiliationCustomers { get; set; }
        public string AffiliationPcos { get; set; }
    }

    public class MetaDataLD{
        public string affiliation { get; set; }
        public string[] affiliationCustomers { get; set; }
        public string[] affiliationPcos { get; set; }
    }

    /// <summary>
    /// Has no members, so no strategy parameter values are kept on it when it is filled from JSON.
    /// </summary>
    public class Parameters {}

    /// <summary>
    /// The lowercase names name, parameters and the others bind by name without JsonProperty.
    /// </summary>
    public class Strategy
    {
        public string name { get; set; }
        public Parameters parameters { get; set; }
    }

    /// <summary>
    /// SELDALIX.Core.Model.Monitor also declares a class named Feature. Code that imports both
    /// namespaces must qualify the name.
    /// </summary>
    public class Feature
    {
        public string name { get; set; }
        public string description { get; set; }
        public bool enabled { get; set; }
        public IList<Strategy> strategies { get; set; }
    }

    /// <summary>
    /// Holds a version number and the list of Comm features, each carrying its own enabled flag and
    /// strategies.
    /// </summary>
    public class FeatureFlags
    {
        public int version { get; set; }
        public IList<Feature> features { get; set; }
    }
}
