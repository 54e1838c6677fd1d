/*
 * Holds the data classes that Newtonsoft.Json fills from a login response. PingDrLoginResult is
 * the top level and nests Organization, StatusInfo and Token, along with IdentifyInfo,
 * LoginProtect and Industry. Each JsonProperty gives the exact JSON key, which sometimes differs
 * in case from the C# property. Timestamps stay as raw strings and are not parsed.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Nova.GigabitController.Mode
{
    /// <summary>
    /// The organization record, nested under the "Organization" key of PingDrLoginResult.
    /// </summary>
    public class Organization
    {

        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// This key starts with a capital letter, unlike most keys here, while the property name is
        /// lowercase. Serialized output uses the attribute name.
        /// </summary>
        [JsonProperty("AddressCode")]
        public string addressCode { get; set; }

        [JsonProperty("addressCountryCode")]
        public string AddressCountryCode { get; set; }

        [JsonProperty("addressName")]
        public string AddressName { get; set; }

        [JsonProperty("Admin")]
        public string admin { get; set; }

        [JsonProperty("businessIdentity")]
        public string BusinessIdentity { get; set; }
       
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("countryName")]
        public string CountryName { get; set; }

        /// <summary>
        /// Kept as the raw string from the response. CreateAt and UpdateAt are never converted to
        /// dates here.
        /// </summary>
        [JsonProperty("createAt")]
        public string CreateAt { get; set; }

        [JsonProperty("domain")]
        public string Domain { get; set; }

        /// <summary>
        /// The bool and int members are non-nullable, so a JSON null for them fails deserialization
        /// instead of becoming a default.
        /// </summary>
        [JsonProperty("enable")]
        public bool Enable { get; set; }

        [JsonProperty("hasContract")]
        public bool HasContract { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Bound to the capitalised key "Industry", while the property itself is lowercase.
        /// </summary>
        [JsonProperty("Industry")]
        public Industry industry { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("registerDomain")]
        public string RegisterDomain { get; set; }

        [JsonProperty("scene")]
        public string Scene { get; set; }

        [JsonProperty("sceneUse")]
        public List<string> SceneUse { get; set; }

        [JsonProperty("telephone")]
        public string Telephone { get; set; }

        [JsonProperty("testable")]
        public bool Testable { get; set; }

        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("updateAt")]
        public string UpdateAt { get; set; }

        [JsonProperty("webSite")]
        public string WebSite { get; set; }

    }

    /// <summary>
    /// Lock state and validity flag, nested under "statusInfo".
    /// </summary>
    public class StatusInfo
    {

        [JsonProperty("lockType")]
        public int LockType { get; set; }

        [JsonProperty("valid")]
        public bool Valid { get; set; }

    }
    /// <summary>
    /// The access-token block, nested under "Token" in the login result.
    /// </summary>
    public class Token
    {

        /// <summary>
        /// The number exactly as sent; no expiry time is computed from it here.
        /// </summary>
        [JsonProperty("expiresIn")]
        public int ExpiresIn { get; set; }

        [JsonProperty("scope")]
        public List<string> Scope { get; set; }

        /// <summary>
        /// The token string itself, under the lowercase key "token".
        /// </summary>
        [JsonProperty("token")]
        public string token { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
    /// <summary>
    /// Top-level login response object.
    /// </summary>
    public class PingDrLoginResult
    {
        [JsonProperty("createAt")]
        public string CreateAt { get; set; }

        [JsonProperty("flag")]
        public bool Flag { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("identifyInfo")]
        public IdentifyInfo IdentifyInfo { get; set; }

        [JsonProperty("initialized")]
        public bool Initialized { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        /// <summary>
        /// Bound to the capitalised key "LastLoginAt", while the property is lowercase.
        /// </summary>
        [JsonProperty("LastLoginAt")]
        public string lastLoginAt { get; set; }

        [JsonProperty("loginId")]
        public string LoginId { get; set; }

        [JsonProperty("loginProtect")]
        public LoginProtect LoginProtect { get; set; }

        [JsonProperty("loginSystem")]
        public string LoginSystem { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("oid")]
        public int Oid { get; set; }

        /// <summary>
        /// Bound to "Organization", so a lowercase "organization" key in the JSON would only bind
        /// through Newtonsoft's case-insensitive fallback.
        /// </summary>
        [JsonProperty("Organization")]
        public Organization organization { get; set; }

        [JsonProperty("platformType")]
        public int PlatformType { get; set; }

        [JsonProperty("statusInfo")]
        public StatusInfo StatusInfo { get; set; }

        /// <summary>
        /// Bound to the capitalised key "Token", unlike the lowercase keys of most neighbouring
        /// members.
        /// </summary>
        [JsonProperty("Token")]
        public Token Token { get; set; }

        /// <summary>
        /// This key and "UpdateAt" are capitalised here, whereas Organization binds the lowercase
        /// "type" and "updateAt".
        /// </summary>
        [JsonProperty("Type")]
        public int Type { get; set; }
        [JsonProperty("UpdateAt")]
        public string UpdateAt { get; set; }
        [JsonProperty("wid")]
        public int Wid { get; set; }
    }
}
