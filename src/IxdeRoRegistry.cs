/*
 * A plain serializable record that holds every value as a string, dates, counts and flags
 * included, with no validation or conversion, so callers must parse and format them the same way
 * on every read and write.
 */
using System;

namespace ELdirektUI
{
    /// <summary>
    /// Formatters that honour this attribute store the auto-property backing fields, so renaming or
    /// retyping a property breaks reading older stored data.
    /// </summary>
    [Serializable]
    public class IxdeRoRegistry
    {
        #region "Constructor"
        /// <summary>
        /// Every property stays null until it is assigned.
        /// </summary>
        public IxdeRoRegistry()
        {
        }
        #endregion

        #region "Components"
        public string Address { get; set; }
        public string Black { get; set; }
        public string CADProgram { get; set; }
        public string CompanyName { get; set; }
        public string DaysLeft { get; set; }
        public string Email { get; set; }
        public string Install { get; set; }
        public string Password { get; set; }
        public string Phone { get; set; }
        public string Registered { get; set; }
        public string SerialKey { get; set; }
        public string Use { get; set; }
        public string UserName { get; set; }
        public string WindowsUserName { get; set; }
        public string BackDate { get; set; }
        public string TotalTrialDays { get; set; }
        public string RegisteredDate { get; set; }
        public string TotalDays { get; set; }
        public string Expired { get; set; }
        #endregion
    }
}
