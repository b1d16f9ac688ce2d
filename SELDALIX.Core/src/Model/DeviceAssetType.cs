/*
 * Catalog entry for a device type, read from JSON. Its label lists arrive as JSON arrays in
 * private or ignored properties and are kept as comma-joined strings, which are the only stored
 * form. ListToString must be called after deserialization to copy the arrays into those strings.
 * Until then, BarcodeLabels and CountryDenyList see nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SELDALIX.Core.Model
{
    public class DeviceAssetType
    {
        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "deviceType")]
        public string DeviceType { get; set; }

        [JsonProperty(PropertyName = "trapType")]
        public string TrapType { get; set; }

        [JsonProperty(PropertyName = "countryDenyList")]
        [Ignore]
        public List<string> CountryDenyListJson { get; set; }

        /// <summary>
        /// Private, but Json.NET still fills it because of the JsonProperty attribute.
        /// </summary>
        [JsonProperty(PropertyName = "barcodeLabels")]
        [Ignore]
        List<string> BarcodeLabelsJson { get; set; }

        /// <summary>
        /// Splits the stored string on commas; a null string gives an empty list. An empty string
        /// gives one empty entry, and a label that contains a comma becomes two entries. Setting
        /// the property joins the list back with commas.
        /// </summary>
        [JsonIgnore]
        [Ignore]
        public List<string> BarcodeLabels
        {
            get
            {
                if (BarcodeLabelsStr == null)
                    return new List<string>();
                
                return this.BarcodeLabelsStr.Split(',').ToList();
            }
            set
            {
                BarcodeLabelsStr = String.Join(",", value);
            }
        }

        /// <summary>
        /// Splits the stored string on commas and returns an empty list when it is null; setting
        /// the property joins the list back.
        /// </summary>
        [JsonIgnore]
        [Ignore]
        public List<string> CountryDenyList
        {
            get
            {
                if (CountryDenyListStr == null)
                    return new List<string>();
               
                return CountryDenyListStr.Split(',').ToList();
            }
            set
            {
                CountryDenyListStr = String.Join(",", value);
            }
        }

        public string BarcodeLabelsStr {get;set;}
        public string CountryDenyListStr { get; set; }

        /// <summary>
        /// Joins each JSON list into its stored string. String.Join throws ArgumentNullException if
        /// either list is null, for example when the JSON lacked that key.
        /// </summary>
        public void ListToString()
        {
            BarcodeLabelsStr = String.Join(",", BarcodeLabelsJson);
            CountryDenyListStr = String.Join(",", CountryDenyListJson);
        }

        /// <summary>
        /// Counts the entries of BarcodeLabels: "A,B" gives 2, and an empty stored string gives 1.
        /// </summary>
        [JsonIgnore]
        public int AmmountOfBarcodes
        {
            get
            {
                return this.BarcodeLabels.Count;
            }
        }

        [JsonProperty(PropertyName = "barcodeIdFormat")]
        public string BarcodeIdFormat { get; set; }
    }
}
