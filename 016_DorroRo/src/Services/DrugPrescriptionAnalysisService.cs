/*
 * Wraps entry points of the native dorroro.dll library for prescription analysis, with one native
 * handle passed as the first argument to every call. Public methods that take sequences copy them
 * into arrays and send each array with its length. Nullable dates are turned into pointers to
 * Unix-second values, and then the matching entry point is called. A string result is copied out
 * with Marshal.PtrToStringAnsi, then the pointer goes to ProductLine.String_release, and an empty
 * string stands for a null pointer; an object result is built by passing the pointer to a domain
 * type's constructor, with null for a null pointer. GetInstance must set the handle before any
 * other method is used.
 */
using System.Runtime.InteropServices;
using DorroRo.Domain;
using System;
using System.Collections.Generic;

namespace DorroRo.Services
{
    /// <summary>
    /// Uses itself as the generic argument of its base, so the base's GetInstance contract returns
    /// this same service type; the returned object is this instance, not a copy.
    /// </summary>
    public class DrugPrescriptionAnalysisService : AbstractDalverexService<DrugPrescriptionAnalysisService>
    {
        /// <summary>
        /// Every declaration here uses ANSI marshalling: each LPStr string is sent as a
        /// null-terminated copy converted through the system ANSI code page, and each string array
        /// as an array of such pointers. Every entry point returns an IntPtr that the wrappers
        /// below test against IntPtr.Zero.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_commentsToJson(IntPtr vapi, CommentType type, [MarshalAs(UnmanagedType.LPStr)]string value);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_dosageFromObjToJson(IntPtr vapi, Double dose, Int32 unitId, Int32 intervalMin, Int32 intervalMax, Int32 intervalUnitId);
        /// <summary>
        /// The three alert-list entry points (getAlerts, getAlertsAsHTML and getSummarizedAlert)
        /// share one parameter shape: a patient string, then a string array with its element count.
        /// Only the return handling in the wrappers differs.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getAlerts(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getAlertsAsHTML(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList);
        /// <summary>
        /// AlertOutput and AlertType arrays carry no MarshalAs attribute, so they use the default
        /// array marshalling for their element type, with the element count sent as a separate
        /// Int32.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getAlertsFull(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList, AlertOutput[] alertOutputList, Int32 nalertOutputList);
        /// <summary>
        /// The comment array sits between the prescription lines and the alert outputs, and each
        /// array is followed by its own count; swapping two arguments of the same type would
        /// compile and still send the wrong data.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getAlertsFullWithComments(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] comments, Int32 ncomments, AlertOutput[] alertOutputList, Int32 nalertOutputList);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getAlertsWithAlertTypes(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList, AlertType[] types, Int32 ntypes);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getAlertsWithoutAlertTypes(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList, AlertType[] withoutAlertTypes, Int32 nwithoutAlertTypes);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getAllSadmAlerts(IntPtr vapi);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getPrescriptionCostAnalysis(IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLines, Int32 nprescriptionLines);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_getSummarizedAlert(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList);
        /// <summary>
        /// dateOfBirth is an IntPtr rather than a number, so that a zero pointer can stand for a
        /// missing date. The wrappers point it at an Int64 of Unix seconds that lives only for the
        /// duration of the call.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_patientFromObjToJson(IntPtr vapi, IntPtr dateOfBirth, Gender gender, Int32 weight, Int32 height, Int32 weeksOfAmenorrhea, Breastfeeding breastFeeding, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, Int32[] allergyIdList, Int32 nallergyIdList, Int32[] moleculeIdList, Int32 nmoleculeIdList, Int32[] pathologyCim10IdList, Int32 npathologyCim10IdList);
        /// <summary>
        /// Differs from the previous declaration in that weight and height are Double. The
        /// breastfeeding information is also a pointer to a start date in Unix seconds rather than
        /// a Breastfeeding enum value.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_patientFromObjToJson2018(IntPtr vapi, IntPtr dateOfBirth, Gender gender, Double weight, Double height, Int32 weeksOfAmenorrhea, IntPtr breastFeedingStartDate, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, Int32[] allergyIdList, Int32 nallergyIdList, Int32[] moleculeIdList, Int32 nmoleculeIdList, Int32[] pathologyCim10IdList, Int32 npathologyCim10IdList);
        /// <summary>
        /// Same layout as the 2018 variant, plus a trailing string array of aldCodes and its count.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_patientFromObjToJson2021(IntPtr vapi, IntPtr dateOfBirth, Gender gender, Double weight, Double height, Int32 weeksOfAmenorrhea, IntPtr breastFeedingStartDate, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, Int32[] allergyIdList, Int32 nallergyIdList, Int32[] moleculeIdList, Int32 nmoleculeIdList, Int32[] pathologyCim10IdList, Int32 npathologyCim10IdList, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] aldCodes, Int32 naldCodes);
        /// <summary>
        /// Keeps the Breastfeeding enum of the first patient variant but takes Double weight and
        /// height. Pathologies are given as a string array of codes instead of an Int32 id array.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_patientFromObjToJsonUsingPathologyCodes(IntPtr vapi, IntPtr dateOfBirth, Gender gender, Double weight, Double height, Int32 weeksOfAmenorrhea, Breastfeeding breastFeeding, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, Int32[] allergyIdList, Int32 nallergyIdList, Int32[] moleculeIdList, Int32 nmoleculeIdList, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] pathologyCodes, Int32 npathologyCodes);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_prescriptionLineFromObjToJson(IntPtr vapi, Double dose, Int32 unitId, PosologyFrequencyType frequencyType, Int32[] indicationIdList, Int32 nindicationIdList, Int32[] routeIdList, Int32 nrouteIdList, Int32 drugId, DrugType drugType);
        /// <summary>
        /// startDate and endDate follow the same pointer-or-zero convention as the patient dates.
        /// aldCode is a single LPStr, while dosageList is a string array sent with its count.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_prescriptionLineFromObjToJson2018(IntPtr vapi, Double dose, Int32 unitId, PosologyFrequencyType frequencyType, Int32[] indicationIdList, Int32 nindicationIdList, Int32[] routeIdList, Int32 nrouteIdList, Int32 drugId, DrugType drugType, Int32 duration, DurationType durationType, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] dosageList, Int32 ndosageList, Boolean ald, [MarshalAs(UnmanagedType.LPStr)]string aldCode, IntPtr startDate, IntPtr endDate, LineStatus lineStatus, Int32 lineGroupId, LineGroupType lineGroupType);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_prescriptionLineFromObjToJsonUsingDrugCodes(IntPtr vapi, Double dose, Int32 unitId, PosologyFrequencyType frequencyType, Int32[] indicationIdList, Int32 nindicationIdList, Int32[] routeIdList, Int32 nrouteIdList, [MarshalAs(UnmanagedType.LPStr)]string drugCode, DrugCodeType drugCodeType, Int32 duration, DurationType durationType);
        /// <summary>
        /// Takes a DoseUnit enum where the neighbouring prescription-line entry points take an
        /// Int32 unitId; the other parameters match the InDoses variant.
        /// </summary>
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_prescriptionLineInActivePrincipleDosesFromObjToJson(IntPtr vapi, Double dose, DoseUnit doseUnit, PosologyFrequencyType frequencyType, Int32[] indicationIdList, Int32 nindicationIdList, Int32[] routeIdList, Int32 nrouteIdList, Int32 drugId, DrugType drugType, Int32 duration, DurationType durationType);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_prescriptionLineInDosesFromObjToJson(IntPtr vapi, Double dose, Int32 unitId, PosologyFrequencyType frequencyType, Int32[] indicationIdList, Int32 nindicationIdList, Int32[] routeIdList, Int32 nrouteIdList, Int32 drugId, DrugType drugType, Int32 duration, DurationType durationType);
        [DllImport("dorroro.dll", CharSet=CharSet.Ansi)]
        static extern IntPtr DrugPrescriptionAnalysisService_searchRecosByPrescriptions(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string patient, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] prescriptionLineList, Int32 nprescriptionLineList);

        /// <summary>
        /// Handle sent as the first argument to every native call. It stays IntPtr.Zero until
        /// GetInstance assigns it, and no method in this class frees it.
        /// </summary>
        private IntPtr vapi;
        /// <summary>
        /// Stores the handle given by the caller and returns this same object, so repeated calls
        /// overwrite the handle of one shared instance rather than creating new ones.
        /// </summary>
        internal override DrugPrescriptionAnalysisService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Sends the comment type and text to the native side and returns its JSON string. The text
        /// is marshalled as ANSI, and a null pointer result comes back as an empty string.
        /// </summary>
        public String CommentsToJson(CommentType type, String value)
        {
            string retval;
            // value goes out as an LPStr, so its characters pass through the ANSI code page
            // conversion before reaching the native side.
            IntPtr retvalPtr = DrugPrescriptionAnalysisService_commentsToJson(vapi, type, value);
            if (retvalPtr != IntPtr.Zero)
            {
                // PtrToStringAnsi copies the native characters into a new managed string. That
                // copy must happen before the release call on the next line, because the returned
                // retval then no longer depends on the native buffer.
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            // Callers cannot tell a null native result from a genuinely empty JSON string, since
            // both arrive here as "".
            return retval;
        }

        /// <summary>
        /// Passes the five numbers through unchanged. No check is made here that intervalMin is at
        /// most intervalMax or that dose is positive; any such rule is left to the native side.
        /// </summary>
        public String DosageFromObjToJson(Double dose, Int32 unitId, Int32 intervalMin, Int32 intervalMax, Int32 intervalUnitId)
        {
            string retval;
            IntPtr retvalPtr = DrugPrescriptionAnalysisService_dosageFromObjToJson(vapi, dose, unitId, intervalMin, intervalMax, intervalUnitId);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        public PrescriptionAnalysis GetAlerts(string patient, IEnumerable<string> prescriptionLineList)
        {
            IntPtr retvalPtr;
            // Building a List first enumerates the sequence exactly once, then ToArray gives the
            // fixed array the marshaller needs. A null sequence throws ArgumentNullException here
            // before any native call, and an empty one sends a zero-length array with count 0.
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_getAlerts(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                // The raw pointer is passed to the PrescriptionAnalysis constructor and is not
                // given to String_release here, unlike the string-returning methods.
                PrescriptionAnalysis retval = new PrescriptionAnalysis(retvalPtr);
                return retval;
            }
            // A null pointer from the native side maps to a null reference, so callers must check
            // for null before using the analysis.
            return null;
        }

        /// <summary>
        /// Same inputs as GetAlerts, but the result is treated as a native ANSI string. It is
        /// copied and released, and an empty string comes back when the pointer is null.
        /// </summary>
        public String GetAlertsAsHTML(string patient, IEnumerable<string> prescriptionLineList)
        {
            string retval;
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_getAlertsAsHTML(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Both sequences are materialised into arrays, and each array's Length is sent right after
        /// it, so the counts always match what was copied.
        /// </summary>
        public PrescriptionAnalysisFull GetAlertsFull(string patient, IEnumerable<string> prescriptionLineList, IEnumerable<AlertOutput> alertOutputList)
        {
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            // The AlertOutput values are copied into an array in enumeration order, and that order
            // is what the native side receives.
            var alertOutputArray = new List<AlertOutput>(alertOutputList).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_getAlertsFull(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length, alertOutputArray, alertOutputArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                PrescriptionAnalysisFull retval = new PrescriptionAnalysisFull(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// Three independent sequences are materialised in turn (lines, comments, outputs). Any of
        /// them being null throws before the native call, so no native work starts on a partial
        /// argument set.
        /// </summary>
        public PrescriptionAnalysisFull GetAlertsFullWithComments(string patient, IEnumerable<string> prescriptionLineList, IEnumerable<string> comments, IEnumerable<AlertOutput> alertOutputList)
        {
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            var commentArray = new List<string>(comments).ToArray();
            var alertOutputArray = new List<AlertOutput>(alertOutputList).ToArray();
            // The argument order must mirror the extern declaration exactly: patient, lines with
            // count, comments with count, then outputs with count.
            retvalPtr = DrugPrescriptionAnalysisService_getAlertsFullWithComments(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length, commentArray, commentArray.Length, alertOutputArray, alertOutputArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                PrescriptionAnalysisFull retval = new PrescriptionAnalysisFull(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// The types sequence is forwarded as the alert-type list for getAlertsWithAlertTypes. An
        /// empty sequence sends a zero-length array with count 0, and what the native side does
        /// with that is decided there.
        /// </summary>
        public PrescriptionAnalysis GetAlertsWithAlertTypes(string patient, IEnumerable<string> prescriptionLineList, IEnumerable<AlertType> types)
        {
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            var alertTypeArray = new List<AlertType>(types).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_getAlertsWithAlertTypes(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length, alertTypeArray, alertTypeArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                PrescriptionAnalysis retval = new PrescriptionAnalysis(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// Mirrors GetAlertsWithAlertTypes in shape and return handling; only the entry point
        /// differs, which receives the types as withoutAlertTypes.
        /// </summary>
        public PrescriptionAnalysis GetAlertsWithoutAlertTypes(string patient, IEnumerable<string> prescriptionLineList, IEnumerable<AlertType> withoutAlertTypes)
        {
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            var alertTypeArray = new List<AlertType>(withoutAlertTypes).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_getAlertsWithoutAlertTypes(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length, alertTypeArray, alertTypeArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                PrescriptionAnalysis retval = new PrescriptionAnalysis(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// Needs no input besides the stored handle. A non-null pointer is wrapped in AlertList and
        /// a null one gives null.
        /// </summary>
        public AlertList GetAllSadmAlerts()
        {
            IntPtr retvalPtr;
            retvalPtr = DrugPrescriptionAnalysisService_getAllSadmAlerts(vapi);
            if (retvalPtr != IntPtr.Zero)
            {
                AlertList retval = new AlertList(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// Takes only prescription lines and no patient string. Apart from that, it follows the
        /// same copy-to-array, call and wrap-or-null pattern as the alert methods.
        /// </summary>
        public PrescriptionCostAnalysis GetPrescriptionCostAnalysis(IEnumerable<string> prescriptionLines)
        {
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLines).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_getPrescriptionCostAnalysis(vapi, prescriptionLineArray, prescriptionLineArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                PrescriptionCostAnalysis retval = new PrescriptionCostAnalysis(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// Result pointer is handed to DrugSummarizedAlertCoupleList; a null pointer gives null.
        /// </summary>
        public DrugSummarizedAlertCoupleList GetSummarizedAlert(string patient, IEnumerable<string> prescriptionLineList)
        {
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_getSummarizedAlert(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                DrugSummarizedAlertCoupleList retval = new DrugSummarizedAlertCoupleList(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// Marked unsafe because it takes the address of a local Int64 to build the date pointer.
        /// Weight and height are Int32 here, while the later patient variants take Double.
        /// </summary>
        public unsafe String PatientFromObjToJson(DateTime? dateOfBirth, Gender gender, Int32 weight, Int32 height, Int32 weeksOfAmenorrhea, Breastfeeding breastFeeding, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, IEnumerable<Int32> allergyIdList, IEnumerable<Int32> moleculeIdList, IEnumerable<Int32> pathologyCim10IdList)
        {
            string retval;
            IntPtr retvalPtr;
            // Converts the date to whole seconds since 1970-01-01. DateTime subtraction compares
            // raw ticks and ignores DateTimeKind, so a local or unspecified date is counted as if
            // it were UTC. The cast truncates toward zero: 1970-01-02 00:00 gives 86400, and
            // 1969-12-31 12:00 gives -43200.
            Int64 _dateOfBirth = dateOfBirth.HasValue ? (Int64)(((DateTime)dateOfBirth) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            // A missing date becomes IntPtr.Zero rather than a pointer to 0. This keeps 1970-01-01
            // 00:00, which converts to 0 seconds, distinct from no date at all. The pointed-to
            // local is valid only until this method returns.
            IntPtr _dateOfBirthPtr = dateOfBirth.HasValue ? new IntPtr(&_dateOfBirth) : IntPtr.Zero;
            var allergyIdArray = new List<Int32>(allergyIdList).ToArray();
            var moleculeIdArray = new List<Int32>(moleculeIdList).ToArray();
            var pathologyCim10IdArray = new List<Int32>(pathologyCim10IdList).ToArray();
            // All three id arrays are sent with their own lengths. The date pointer refers to a
            // stack local, which stays in place for the whole synchronous call.
            retvalPtr = DrugPrescriptionAnalysisService_patientFromObjToJson(vapi, _dateOfBirthPtr, gender, weight, height, weeksOfAmenorrhea, breastFeeding, creatin, hepaticInsufficiency, allergyIdArray, allergyIdArray.Length, moleculeIdArray, moleculeIdArray.Length, pathologyCim10IdArray, pathologyCim10IdArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Same flow as PatientFromObjToJson, with Double weight and height and a second nullable
        /// date for the breastfeeding start.
        /// </summary>
        public unsafe String PatientFromObjToJson2018(DateTime? dateOfBirth, Gender gender, Double weight, Double height, Int32 weeksOfAmenorrhea, DateTime? breastFeedingStartDate, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, IEnumerable<Int32> allergyIdList, IEnumerable<Int32> moleculeIdList, IEnumerable<Int32> pathologyCim10IdList)
        {
            string retval;
            IntPtr retvalPtr;
            Int64 _dateOfBirth = dateOfBirth.HasValue ? (Int64)(((DateTime)dateOfBirth) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            IntPtr _dateOfBirthPtr = dateOfBirth.HasValue ? new IntPtr(&_dateOfBirth) : IntPtr.Zero;
            // The breastfeeding start date uses the same epoch-second conversion and truncation as
            // the birth date, for example 1970-01-01 00:00:01.9 gives 1.
            Int64 _breastFeedingStartDate = breastFeedingStartDate.HasValue ? (Int64)(((DateTime)breastFeedingStartDate) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            // Each date gets its own local and pointer, so a null breastfeeding date sends
            // IntPtr.Zero even when the birth date is present.
            IntPtr _breastFeedingStartDatePtr = breastFeedingStartDate.HasValue ? new IntPtr(&_breastFeedingStartDate) : IntPtr.Zero;
            var allergyIdArray = new List<Int32>(allergyIdList).ToArray();
            var moleculeIdArray = new List<Int32>(moleculeIdList).ToArray();
            var pathologyCim10IdArray = new List<Int32>(pathologyCim10IdList).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_patientFromObjToJson2018(vapi, _dateOfBirthPtr, gender, weight, height, weeksOfAmenorrhea, _breastFeedingStartDatePtr, creatin, hepaticInsufficiency, allergyIdArray, allergyIdArray.Length, moleculeIdArray, moleculeIdArray.Length, pathologyCim10IdArray, pathologyCim10IdArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Extends the 2018 variant with aldCodes, which are sent as an ANSI string array after the
        /// pathology ids.
        /// </summary>
        public unsafe String PatientFromObjToJson2021(DateTime? dateOfBirth, Gender gender, Double weight, Double height, Int32 weeksOfAmenorrhea, DateTime? breastFeedingStartDate, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, IEnumerable<Int32> allergyIdList, IEnumerable<Int32> moleculeIdList, IEnumerable<Int32> pathologyCim10IdList, IEnumerable<String> aldCodes)
        {
            string retval;
            IntPtr retvalPtr;
            Int64 _dateOfBirth = dateOfBirth.HasValue ? (Int64)(((DateTime)dateOfBirth) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            IntPtr _dateOfBirthPtr = dateOfBirth.HasValue ? new IntPtr(&_dateOfBirth) : IntPtr.Zero;
            Int64 _breastFeedingStartDate = breastFeedingStartDate.HasValue ? (Int64)(((DateTime)breastFeedingStartDate) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            IntPtr _breastFeedingStartDatePtr = breastFeedingStartDate.HasValue ? new IntPtr(&_breastFeedingStartDate) : IntPtr.Zero;
            var allergyIdArray = new List<Int32>(allergyIdList).ToArray();
            var moleculeIdArray = new List<Int32>(moleculeIdList).ToArray();
            var pathologyCim10IdArray = new List<Int32>(pathologyCim10IdList).ToArray();
            // A null aldCodes sequence throws ArgumentNullException here, after the two date
            // pointers are already built but before any native call.
            var aldCodeArray = new List<String>(aldCodes).ToArray();
            // Twelve values follow the handle, in the same order as the extern declaration; each
            // array is followed by its Length.
            retvalPtr = DrugPrescriptionAnalysisService_patientFromObjToJson2021(vapi, _dateOfBirthPtr, gender, weight, height, weeksOfAmenorrhea, _breastFeedingStartDatePtr, creatin, hepaticInsufficiency, allergyIdArray, allergyIdArray.Length, moleculeIdArray, moleculeIdArray.Length, pathologyCim10IdArray, pathologyCim10IdArray.Length, aldCodeArray, aldCodeArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Takes the Breastfeeding enum instead of a start date, so only one date pointer is built.
        /// Pathologies arrive as string codes rather than integer ids.
        /// </summary>
        public unsafe String PatientFromObjToJsonUsingPathologyCodes(DateTime? dateOfBirth, Gender gender, Double weight, Double height, Int32 weeksOfAmenorrhea, Breastfeeding breastFeeding, Int32 creatin, HepaticInsufficiency hepaticInsufficiency, IEnumerable<Int32> allergyIdList, IEnumerable<Int32> moleculeIdList, IEnumerable<String> pathologyCodes)
        {
            string retval;
            IntPtr retvalPtr;
            Int64 _dateOfBirth = dateOfBirth.HasValue ? (Int64)(((DateTime)dateOfBirth) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            IntPtr _dateOfBirthPtr = dateOfBirth.HasValue ? new IntPtr(&_dateOfBirth) : IntPtr.Zero;
            var allergyIdArray = new List<Int32>(allergyIdList).ToArray();
            var moleculeIdArray = new List<Int32>(moleculeIdList).ToArray();
            // Pathology codes are copied into a string array and marshalled as ANSI strings, so
            // each code passes through the code page conversion.
            var pathologyCodeArray = new List<String>(pathologyCodes).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_patientFromObjToJsonUsingPathologyCodes(vapi, _dateOfBirthPtr, gender, weight, height, weeksOfAmenorrhea, breastFeeding, creatin, hepaticInsufficiency, allergyIdArray, allergyIdArray.Length, moleculeIdArray, moleculeIdArray.Length, pathologyCodeArray, pathologyCodeArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Builds the JSON for a prescription line from its dose, unit id, frequency, indication
        /// ids, route ids and drug id. There is no duration or dates in this form.
        /// </summary>
        public String PrescriptionLineFromObjToJson(Double dose, Int32 unitId, PosologyFrequencyType frequencyType, IEnumerable<Int32> indicationIdList, IEnumerable<Int32> routeIdList, Int32 drugId, DrugType drugType)
        {
            string retval;
            IntPtr retvalPtr;
            var indicationIdArray = new List<Int32>(indicationIdList).ToArray();
            var routeIdArray = new List<Int32>(routeIdList).ToArray();
            // The indication and route arrays are each followed by their own length. drugId and
            // drugType go last, as in the extern declaration.
            retvalPtr = DrugPrescriptionAnalysisService_prescriptionLineFromObjToJson(vapi, dose, unitId, frequencyType, indicationIdArray, indicationIdArray.Length, routeIdArray, routeIdArray.Length, drugId, drugType);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Marked unsafe for the start and end date pointers. Both dates are optional, and each
        /// becomes IntPtr.Zero when null.
        /// </summary>
        public unsafe String PrescriptionLineFromObjToJson2018(Double dose, Int32 unitId, PosologyFrequencyType frequencyType, IEnumerable<Int32> indicationIdList, IEnumerable<Int32> routeIdList, Int32 drugId, DrugType drugType, Int32 duration, DurationType durationType, IEnumerable<String> dosageList, Boolean ald, String aldCode, DateTime? startDate, DateTime? endDate, LineStatus lineStatus, Int32 lineGroupId, LineGroupType lineGroupType)
        {
            string retval;
            IntPtr retvalPtr;
            var indicationIdArray = new List<Int32>(indicationIdList).ToArray();
            var routeIdArray = new List<Int32>(routeIdList).ToArray();
            // dosageList is copied into a string array before the dates are converted. A null
            // dosageList therefore throws before either date pointer exists.
            var dosageArray = new List<String>(dosageList).ToArray();
            // Uses the same epoch-second conversion as the patient methods, so a start of
            // 1970-01-03 00:00 is sent as 172800.
            Int64 _startDate = startDate.HasValue ? (Int64)(((DateTime)startDate) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            IntPtr _startDatePtr = startDate.HasValue ? new IntPtr(&_startDate) : IntPtr.Zero;
            // endDate is converted on its own; nothing here checks that it falls after startDate.
            Int64 _endDate = endDate.HasValue ? (Int64)(((DateTime)endDate) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            IntPtr _endDatePtr = endDate.HasValue ? new IntPtr(&_endDate) : IntPtr.Zero;
            // The call passes ald as a Boolean and aldCode as a separate ANSI string. Both are
            // forwarded as given, with no check here that they agree with each other.
            retvalPtr = DrugPrescriptionAnalysisService_prescriptionLineFromObjToJson2018(vapi, dose, unitId, frequencyType, indicationIdArray, indicationIdArray.Length, routeIdArray, routeIdArray.Length, drugId, drugType, duration, durationType, dosageArray, dosageArray.Length, ald, aldCode, _startDatePtr, _endDatePtr, lineStatus, lineGroupId, lineGroupType);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Identifies the drug by a code string and a DrugCodeType instead of an integer drug id.
        /// drugCode is marshalled as an ANSI string.
        /// </summary>
        public String PrescriptionLineFromObjToJsonUsingDrugCodes(Double dose, Int32 unitId, PosologyFrequencyType frequencyType, IEnumerable<Int32> indicationIdList, IEnumerable<Int32> routeIdList, String drugCode, DrugCodeType drugCodeType, Int32 duration, DurationType durationType)
        {
            string retval;
            IntPtr retvalPtr;
            var indicationIdArray = new List<Int32>(indicationIdList).ToArray();
            var routeIdArray = new List<Int32>(routeIdList).ToArray();
            // duration and durationType follow drugCodeType in the argument list and are forwarded
            // without validation.
            retvalPtr = DrugPrescriptionAnalysisService_prescriptionLineFromObjToJsonUsingDrugCodes(vapi, dose, unitId, frequencyType, indicationIdArray, indicationIdArray.Length, routeIdArray, routeIdArray.Length, drugCode, drugCodeType, duration, durationType);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Expresses the unit as a DoseUnit enum value. The remaining arguments follow the same
        /// order as PrescriptionLineInDosesFromObjToJson.
        /// </summary>
        public String PrescriptionLineInActivePrincipleDosesFromObjToJson(Double dose, DoseUnit doseUnit, PosologyFrequencyType frequencyType, IEnumerable<Int32> indicationIdList, IEnumerable<Int32> routeIdList, Int32 drugId, DrugType drugType, Int32 duration, DurationType durationType)
        {
            string retval;
            IntPtr retvalPtr;
            var indicationIdArray = new List<Int32>(indicationIdList).ToArray();
            var routeIdArray = new List<Int32>(routeIdList).ToArray();
            // Result handling matches the other JSON builders: copy, release, or an empty string
            // for a null pointer.
            retvalPtr = DrugPrescriptionAnalysisService_prescriptionLineInActivePrincipleDosesFromObjToJson(vapi, dose, doseUnit, frequencyType, indicationIdArray, indicationIdArray.Length, routeIdArray, routeIdArray.Length, drugId, drugType, duration, durationType);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Same argument list as the active-principle variant except that the unit is an Int32
        /// unitId. The call goes to the InDoses entry point.
        /// </summary>
        public String PrescriptionLineInDosesFromObjToJson(Double dose, Int32 unitId, PosologyFrequencyType frequencyType, IEnumerable<Int32> indicationIdList, IEnumerable<Int32> routeIdList, Int32 drugId, DrugType drugType, Int32 duration, DurationType durationType)
        {
            string retval;
            IntPtr retvalPtr;
            var indicationIdArray = new List<Int32>(indicationIdList).ToArray();
            var routeIdArray = new List<Int32>(routeIdList).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_prescriptionLineInDosesFromObjToJson(vapi, dose, unitId, frequencyType, indicationIdArray, indicationIdArray.Length, routeIdArray, routeIdArray.Length, drugId, drugType, duration, durationType);
            if (retvalPtr != IntPtr.Zero)
            {
                retval = Marshal.PtrToStringAnsi(retvalPtr);
                ProductLine.String_release(retvalPtr);
            }
            else
                retval = "";
            return retval;
        }

        /// <summary>
        /// Sends the patient string and prescription lines. A non-null result is wrapped in
        /// CodedRecoList and a null one gives null.
        /// </summary>
        public CodedRecoList SearchRecosByPrescriptions(string patient, IEnumerable<string> prescriptionLineList)
        {
            IntPtr retvalPtr;
            var prescriptionLineArray = new List<string>(prescriptionLineList).ToArray();
            retvalPtr = DrugPrescriptionAnalysisService_searchRecosByPrescriptions(vapi, patient, prescriptionLineArray, prescriptionLineArray.Length);
            if (retvalPtr != IntPtr.Zero)
            {
                // As with the other object results, the pointer goes straight to the constructor
                // and is not released in this method.
                CodedRecoList retval = new CodedRecoList(retvalPtr);
                return retval;
            }
            return null;
        }

        /// <summary>
        /// Leaves the handle at IntPtr.Zero; the instance becomes usable only after GetInstance
        /// assigns the native handle.
        /// </summary>
        public DrugPrescriptionAnalysisService()
        {}
    }
}
