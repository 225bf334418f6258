using System;
using System.Collections.Generic;
using System.Linq;

namespace Talnelia.Licensing.Classes
{
    /// <summary>
    /// Collection of common Enumneration tools
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Returns an enum entry from a string
        /// </summary>
        /// <typeparam name="T">Type of enum to return entry of</typeparam>
        /// <param name="text">String representation of the enum entry</param>
        /// <returns></returns>
        public static T GetEntry<T>(string text)
        { return (T)Enum.Parse(typeof(T), text, true); }

        /// <summary>
        /// Returns a list of enum entries
        /// </summary>
        /// <typeparam name="T">Type of enum to return entries for</typeparam>
        /// <returns></returns>
        public static IEnumerable<T> GetEntries<T>()
        { return from T x in Enum.GetValues(typeof(T)) select x; }

        /// <summary>
        /// Returns a list of enum name entries
        /// </summary>
        /// <typeparam name="T">Type of enum to return name entries for</typeparam>
        /// <returns></returns>
        public static IEnumerable<string> GetNames<T>()
        { return from x in Enum.GetNames(typeof(T)) select (string)x; }

        /// <summary>
        /// Returns a string represtation of the enum entry
        /// </summary>
        /// <typeparam name="T">Type of enum that the value is equal to</typeparam>
        /// <param name="value">Int value of the enum entry</param>
        /// <returns></returns>
        public static string GetName<T>(int value)
        { return Enum.GetName(typeof(T), value); }

        /// <summary>
        /// Returns an Int value represtation of an enum entry
        /// </summary>
        /// <typeparam name="T">Type of enum that the value is equal to</typeparam>
        /// <param name="text">String value of the enum entry</param>
        /// <returns></returns>
        public static int GetValue<T>(string text)
        { return GetValue<T, int>(text); }

        /// <summary>
        /// Returns an enum value of a type represtation of an enum entry
        /// </summary>
        /// <typeparam name="T">Type of enum that the value is equal to</typeparam>
        /// <param name="text">String value of the enum entry</param>
        /// <returns></returns>
        public static R GetValue<T, R>(string text)
        { return (R)Enum.Parse(typeof(T), text); }
    }
}
