/*
 * Tells whether Word, Excel, PowerPoint and Outlook are registered as COM classes, and attaches to
 * a running instance of each. Each Is...Available property looks up its ProgID once under a shared
 * lock, caches the answer in a nullable field and returns the cached value afterwards; an
 * exception gives false. The Get...Application methods attach to an application that is already
 * running through Marshal.GetActiveObject and do not start one.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Domain
{
    public static class OfficeHelper
    {
        /// <summary>
        /// ProgIDs used both for the registration checks and for attaching to a running instance.
        /// </summary>
        private const string WordAppName = "Word.Application";
        private const string ExcelAppName = "Excel.Application";
        private const string PowerPointAppName = "PowerPoint.Application";
        private const string OutlookAppName = "Outlook.Application";

        /// <summary>
        /// null means not checked yet; once a lookup succeeds the field holds true or false for the
        /// rest of the process.
        /// </summary>
        private static bool? s_isWordAvailable = null;
        private static bool? s_isExcelAvailable = null;
        private static bool? s_isPowerPointAvailable = null;
        private static bool? s_isOutlookAvailable = null;
        /// <summary>
        /// One lock guards all four caches, so checks for different products also wait on each
        /// other.
        /// </summary>
        private static object s_syncObj = new object();

        public static bool IsWordAvailable
        {
            get
            {
                bool result = false;
                try
                {
                    lock (s_syncObj)
                    {
                        // Only the first read does the registry lookup; later reads return the
                        // cached value.
                        if (!s_isWordAvailable.HasValue)
                        {
                            Type officeType = Type.GetTypeFromProgID(OfficeHelper.WordAppName);
                            // Type.GetTypeFromProgID returns null for an unregistered ProgID,
                            // which is cached as false.
                            s_isWordAvailable = (officeType != null);
                        }
                        // If the lookup throws, the field stays null and result stays false, so
                        // the next read tries again.
                        result = s_isWordAvailable.GetValueOrDefault();
                    }
                }
                catch (Exception)
                {
                }
                return result;
            }
        }

        public static bool IsExcelAvailable
        {
            get
            {
                bool result = false;
                try
                {
                    lock (s_syncObj)
                    {
                        if (!s_isExcelAvailable.HasValue)
                        {
                            Type officeType = Type.GetTypeFromProgID(OfficeHelper.ExcelAppName);
                            s_isExcelAvailable = (officeType != null);
                        }
                        result = s_isExcelAvailable.GetValueOrDefault();
                    }
                }
                catch (Exception)
                {
                }
                return result;
            }
        }

        public static bool IsPowerPointAvailable
        {
            get
            {
                bool result = false;
                try
                {
                    lock (s_syncObj)
                    {
                        if (!s_isPowerPointAvailable.HasValue)
                        {
                            Type officeType = Type.GetTypeFromProgID(OfficeHelper.PowerPointAppName);
                            s_isPowerPointAvailable = (officeType != null);
                        }
                        result = s_isPowerPointAvailable.GetValueOrDefault();
                    }
                }
                catch (Exception)
                {
                }
                return result;
            }
        }

        public static bool IsOutlookAvailable
        {
            get
            {
                bool result = false;
                try
                {
                    lock (s_syncObj)
                    {
                        if (!s_isOutlookAvailable.HasValue)
                        {
                            Type officeType = Type.GetTypeFromProgID(OfficeHelper.OutlookAppName);
                            s_isOutlookAvailable = (officeType != null);
                        }
                        result = s_isOutlookAvailable.GetValueOrDefault();
                    }
                }
                catch (Exception)
                {
                }
                return result;
            }
        }

        /// <summary>
        /// Marshal.GetActiveObject throws a COMException when no instance is running, so callers
        /// have to handle that case; the cast expects the interop Application interface.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Application GetWordApplication()
        {
            return (Microsoft.Office.Interop.Word.Application)System.Runtime.InteropServices.Marshal.GetActiveObject(
                OfficeHelper.WordAppName);
        }

        public static Microsoft.Office.Interop.Excel.Application GetExcelApplication()
        {
            return (Microsoft.Office.Interop.Excel.Application)System.Runtime.InteropServices.Marshal.GetActiveObject(
                OfficeHelper.ExcelAppName);
        }

        public static Microsoft.Office.Interop.PowerPoint.Application GetPowerPointApplication()
        {
            return (Microsoft.Office.Interop.PowerPoint.Application)System.Runtime.InteropServices.Marshal.GetActiveObject(
                OfficeHelper.PowerPointAppName);
        }

        public static Microsoft.Office.Interop.Outlook.Application GetOutlookApplication()
        {
            return (Microsoft.Office.Interop.Outlook.Application)System.Runtime.InteropServices.Marshal.GetActiveObject(
                OfficeHelper.OutlookAppName);
        }
    }
}
