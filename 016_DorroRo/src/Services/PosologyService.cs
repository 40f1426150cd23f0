using System;
using System.Collections.Generic;
using DorroRo.Domain;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    /// <summary>
    /// Posology service
    /// </summary>
    public class PosologyService : AbstractDalverexService<PosologyService>
    {
        #region Interop declarations

        /// <summary>
        /// Every count argument must equal the length of the array just before it, because the
        /// native side is given the pointer and the length separately. The parameter order and
        /// types here must match the native export exactly. A mismatch is not caught at compile
        /// time and corrupts the call.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_checkActivePrincipleDoseForCommonNameGroupIdIndicationIdsRouteIds(IntPtr vapi, int commonNameGroupId, Double dose, DoseUnit doseUnit, Boolean administrationDividedPerTimeUnit, Double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_checkActivePrincipleDoseForProductIdIndicationIdsRouteIds(IntPtr vapi, int productId, Double dose, DoseUnit doseUnit, Boolean administrationDividedPerTimeUnit, Double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_checkDailyActivePrincipleDoseByProductId(IntPtr vapi, int productId, Double dose, DoseUnit doseUnit, PosologyFrequencyType frequencyType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        /// <summary>
        /// Differs from the call above by taking a unit id as an int instead of a DoseUnit value.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_checkDailyDoseByProductId(IntPtr vapi, int productId, Double dose, int unitId, PosologyFrequencyType frequencyType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        /// <summary>
        /// Same shape as the active-principle check for a common name group, except the dose is
        /// given with a unit id and not a DoseUnit.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_checkNumberOfDoseForCommonNameGroupIdIndicationIdsRouteIds(IntPtr vapi, int commonNameGroupId, Double dose, int unitId, Boolean administrationDividedPerTimeUnit, Double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_checkNumberOfDoseForProductIdIndicationIdsRouteIds(IntPtr vapi, int productId, Double dose, int unitId, Boolean administrationDividedPerTimeUnit, Double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_checkTreatmentDurationByProductId(IntPtr vapi, int productId, int durationValue, DurationType durationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        /// <summary>
        /// The page number and page size are passed through unchecked. Their range and base are up
        /// to the native side.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_getAllUnits(IntPtr vapi, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_getAmmPosologyByProductId(IntPtr vapi, int productId);
        /// <summary>
        /// The count must equal the length of the unit id array.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_getPosologyUnitsByIds(IntPtr vapi, int[] unitIds, int nunitIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_getRelatedPosologyUnitsByIds(IntPtr vapi, int[] unitIds, int nunitIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchActivePrincipleDosesByProductId(IntPtr vapi, int productId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        /// <summary>
        /// The date of birth is a pointer to a 64-bit count of seconds since 1970 in UTC, or
        /// IntPtr.Zero when it is not known.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchCommonNameGroupPosologyDescriptors(IntPtr vapi, int drugId, DrugType drugType, Gender gender, IntPtr dateOfBirth, float weight, int height, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchDoseUnitByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchDoseUnitByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchDosesByProductId(IntPtr vapi, int productId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds, int[] routeIds, int nrouteIds);
        /// <summary>
        /// Route searches take indication ids but no route ids.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPosologyRouteByCommonNameGroupId(IntPtr vapi, int commonNameGroupId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPosologyRouteByProductId(IntPtr vapi, int productId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, int[] indicationIds, int nindicationIds);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPosologyUnitByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPosologyUnitByPackageId(IntPtr vapi, int packageId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPosologyUnitByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPosologyUnitByUcdId(IntPtr vapi, int ucdId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPrescriptionUnitsByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPrescriptionUnitsByPackId(IntPtr vapi, int packageId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPrescriptionUnitsByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchPrescriptionUnitsByUcdId(IntPtr vapi, int ucdId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchRoutesByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchRoutesByPackId(IntPtr vapi, int packId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchRoutesByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr PosologyService_searchRoutesByUcdId(IntPtr vapi, int ucdId);

        #endregion

        /// <summary>
        /// Native handle passed first to every call. Only GetInstance sets it.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Binds this instance to the native handle and returns the same instance. Every later
        /// native call passes this handle. So a method called before this one sends IntPtr.Zero,
        /// and calling it again switches all later calls to the new handle.
        /// </summary>
        internal override PosologyService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }
        
        /// <summary>
        /// Checks the posology of an active ingredient group by comparing the provided dose against the dosage guidelines.
        /// </summary>
        /// <param name="commonNameGroupId">The common name group identifier.</param>
        /// <param name="dose">The dose.</param>
        /// <param name="doseUnit">The dose unit.</param>
        /// <param name="administrationDividedPerTimeUnit">Boolean value indicating whether to calculate division per time unit.</param>
        /// <param name="frequency">The frequency.</param>
        /// <param name="frequencyType">The frequency type.</param>
        /// <param name="frequencyTypeDetail">The frequency type detail.</param>
        /// <param name="durationValue">The duration value.</param>
        /// <param name="durationType">The duration type.</param>
        /// <param name="secondDurationValue">The second duration value.</param>
        /// <param name="secondDurationType">The second duration type.</param>
        /// <param name="thirdDurationValue">The third duration value.</param>
        /// <param name="thirdDurationType">The third duration type.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Drug details along with posology results for an active ingredient group</returns>
        public CommonNameGroupPosologyAlertList CheckActivePrincipleDoseForCommonNameGroupIdIndicationIdsRouteIds(int commonNameGroupId, double dose, DoseUnit doseUnit, Boolean administrationDividedPerTimeUnit, double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // Each id sequence is copied to a list twice, once for the array and once for the
            // count. So it is enumerated twice. A sequence that yields different items on each
            // pass could send a count that does not match its array, and both copies must agree. A
            // null sequence throws ArgumentNullException from the List constructor before any
            // native call is made. An empty sequence sends an empty array with a count of 0.
            IntPtr res = PosologyService_checkActivePrincipleDoseForCommonNameGroupIdIndicationIdsRouteIds(vapi, commonNameGroupId, dose, doseUnit, administrationDividedPerTimeUnit, frequency, frequencyType, frequencyTypeDetail, durationValue, durationType, secondDurationValue, secondDurationType, thirdDurationValue, thirdDurationType, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            // A null native result gives null here instead of an empty list, so callers must check
            // for null. Otherwise the wrapper takes the native pointer.
            return (res != IntPtr.Zero) ? new CommonNameGroupPosologyAlertList(res) : null;
        }

        /// <summary>
        /// Checks thye posology of a drug by comparing the provided doses againt the posology guidelines.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="dose">The dose.</param>
        /// <param name="doseUnit">The dose unit.</param>
        /// <param name="administrationDividedPerTimeUnit">Boolean value indicating whether to calculate division per time unit.</param>
        /// <param name="frequency">The frequency.</param>
        /// <param name="frequencyType">The frequency type.</param>
        /// <param name="frequencyTypeDetail">The frequency type detail.</param>
        /// <param name="durationValue">The duration value.</param>
        /// <param name="durationType">The duration type.</param>
        /// <param name="secondDurationValue">The second duration value.</param>
        /// <param name="secondDurationType">The second duration type.</param>
        /// <param name="thirdDurationValue">The third duration value.</param>
        /// <param name="thirdDurationType">The third duration type.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Drug details along with posology results for a drug</returns>
        public PosologyAlertList CheckActivePrincipleDoseForProductIdIndicationIdsRouteIds(int productId, double dose, DoseUnit doseUnit, Boolean administrationDividedPerTimeUnit, double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // Same id marshalling as in the common name group check: each sequence is enumerated
            // twice, and a null sequence throws before the native call.
            IntPtr res = PosologyService_checkActivePrincipleDoseForProductIdIndicationIdsRouteIds(vapi, productId, dose, doseUnit, administrationDividedPerTimeUnit, frequency, frequencyType, frequencyTypeDetail, durationValue, durationType, secondDurationValue, secondDurationType, thirdDurationValue, thirdDurationType, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            // A null native result gives null, not an empty list.
            return (res != IntPtr.Zero) ? new PosologyAlertList(res) : null;
        }

        /// <summary>
        /// Checks the posology of an active ingredient by comparing the new daily dose provided against the daily usage.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="dose">The dose.</param>
        /// <param name="doseUnit">The dose unit.</param>
        /// <param name="frequencyType">The frequency type.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Drug details along with posology results for a new daily dose</returns>
        public PosologyAlerts CheckDailyActivePrincipleDoseByProductId(int productId, double dose, DoseUnit doseUnit, PosologyFrequencyType frequencyType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // The dose is given with a DoseUnit value, unlike CheckDailyDoseByProductId, which
            // takes a unit id.
            IntPtr res = PosologyService_checkDailyActivePrincipleDoseByProductId(vapi, productId, dose, doseUnit, frequencyType, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new PosologyAlerts(res) : null;
        }

        /// <summary>
        /// Checks the posology of a drug by comparing the provided daily doses against the daily posology guidelines.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="dose">The dose.</param>
        /// <param name="unitId">The unit identifier.</param>
        /// <param name="frequencyType">The frequency type.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Drug details along with posology results for a new daily dose</returns>
        public PosologyAlerts CheckDailyDoseByProductId(int productId, double dose, int unitId, PosologyFrequencyType frequencyType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // The unit is given as an id and passed through unchecked.
            IntPtr res = PosologyService_checkDailyDoseByProductId(vapi, productId, dose, unitId, frequencyType, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new PosologyAlerts(res) : null;
        }

        /// <summary>
        /// Checks the new posology of an active ingredient group by comparing the number of doses provided against the posology guidelines.
        /// </summary>
        /// <param name="commonNameGroupId">The common name group identifier.</param>
        /// <param name="dose">The dose.</param>
        /// <param name="unitId">The unit identifier.</param>
        /// <param name="administrationDividedPerTimeUnit">Boolean value indicating whether to calculate division per time unit.</param>
        /// <param name="frequency">The frequency.</param>
        /// <param name="frequencyType">The frequency type.</param>
        /// <param name="frequencyTypeDetail">The frequency type detail.</param>
        /// <param name="durationValue">The duration value.</param>
        /// <param name="durationType">The duration type.</param>
        /// <param name="secondDurationValue">The second duration value.</param>
        /// <param name="secondDurationType">The second duration type.</param>
        /// <param name="thirdDurationValue">The third duration value.</param>
        /// <param name="thirdDurationType">The third duration type.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Drug details along with posology results for an active ingredient group</returns>
        public CommonNameGroupPosologyAlertList CheckNumberOfDoseForCommonNameGroupIdIndicationIdsRouteIds(int commonNameGroupId, double dose, int unitId, Boolean administrationDividedPerTimeUnit, double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // Differs from the active-principle check only in taking a unit id where that method
            // takes a DoseUnit value.
            IntPtr res = PosologyService_checkNumberOfDoseForCommonNameGroupIdIndicationIdsRouteIds(vapi, commonNameGroupId, dose, unitId, administrationDividedPerTimeUnit, frequency, frequencyType, frequencyTypeDetail, durationValue, durationType, secondDurationValue, secondDurationType, thirdDurationValue, thirdDurationType, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new CommonNameGroupPosologyAlertList(res) : null;
        }

        /// <summary>
        /// Checks the posology of a drug by comparing the new doses provided against the posology guidelines.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="dose">The dose.</param>
        /// <param name="unitId">The unit identifier.</param>
        /// <param name="administrationDividedPerTimeUnit">Boolean value indicating whether to calculate division per time unit.</param>
        /// <param name="frequency">The frequency.</param>
        /// <param name="frequencyType">The frequency type.</param>
        /// <param name="frequencyTypeDetail">The frequency type detail.</param>
        /// <param name="durationValue">The duration value.</param>
        /// <param name="durationType">The duration type.</param>
        /// <param name="secondDurationValue">The second duration value.</param>
        /// <param name="secondDurationType">The second duration type.</param>
        /// <param name="thirdDurationValue">The third duration value.</param>
        /// <param name="thirdDurationType">The third duration type.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Drug details along with posology results for a drug</returns>
        public PosologyAlertList CheckNumberOfDoseForProductIdIndicationIdsRouteIds(int productId, double dose, int unitId, Boolean administrationDividedPerTimeUnit, double frequency, PosologyFrequencyType frequencyType, int frequencyTypeDetail, int durationValue, DurationType durationType, int secondDurationValue, DurationType secondDurationType, int thirdDurationValue, DurationType thirdDurationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            IntPtr res = PosologyService_checkNumberOfDoseForProductIdIndicationIdsRouteIds(vapi, productId, dose, unitId, administrationDividedPerTimeUnit, frequency, frequencyType, frequencyTypeDetail, durationValue, durationType, secondDurationValue, secondDurationType, thirdDurationValue, thirdDurationType, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new PosologyAlertList(res) : null;
        }

        /// <summary>
        /// Checks the posology of a drug by comparing the new duration of treatment provided against the posology guidelines.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="durationValue">The duration value.</param>
        /// <param name="durationType">The duration type.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Drug details along with posology results for a new duration of treatment</returns>
        public PosologyAlerts CheckTreatmentDurationByProductId(int productId, int durationValue, DurationType durationType, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // Only one duration value and type are checked here, unlike the dose checks, which
            // take three duration pairs.
            IntPtr res = PosologyService_checkTreatmentDurationByProductId(vapi, productId, durationValue, durationType, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new PosologyAlerts(res) : null;
        }

        /// <summary>
        /// Gets the list of all units with their details.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <returns>List of units with their details</returns>
        public PagedResultUnit GetAllUnits(int pageNumber, int pageSize)
        {
            // A null native result gives null, not an empty page.
            IntPtr res = PosologyService_getAllUnits(vapi, pageNumber, pageSize);
            return (res != IntPtr.Zero) ? new PagedResultUnit(res) : null;
        }

        /// <summary>
        /// Gets the amm posology by product id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>Autorisation de mise sur le marché posology</returns>
        public String GetAmmPosologyByProductId(int productId)
        {
            IntPtr res = PosologyService_getAmmPosologyByProductId(vapi, productId);
            if (res == IntPtr.Zero)
            {
                // A null native result comes back as an empty string, not null. Callers cannot
                // tell "no result" from an empty posology text.
                return "";
            }
            else
            {
                // The string is read as ANSI, in the system code page, and copied into managed
                // memory before the native buffer is released on the next line. Swapping these two
                // steps would read freed memory.
                String result = Marshal.PtrToStringAnsi(res);
                // The native string is released through ProductLine.String_release, not through a
                // method of this service. The returned string belongs to the caller once it is
                // copied, so it must be released exactly once and must not be touched after this
                // call.
                ProductLine.String_release(res);
                return result;
            }
        }

        /// <summary>
        /// Gets the details of posology units by provided unit ids.
        /// </summary>
        /// <param name="unitIds">The unit identifiers.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList GetPosologyUnitsByIds(IEnumerable<int> unitIds)
        {
            // The unit id sequence is enumerated twice, for the array and for the count. A null
            // sequence throws before the native call.
            IntPtr res = PosologyService_getPosologyUnitsByIds(vapi, new List<int>(unitIds).ToArray(), new List<int>(unitIds).Count);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Gets the essential units of posology that should be used together with units with provided ids.
        /// </summary>
        /// <param name="unitIds">The unit identifiers.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList GetRelatedPosologyUnitsByIds(IEnumerable<int> unitIds)
        {
            // Same marshalling as GetPosologyUnitsByIds. Only the native function called is
            // different.
            IntPtr res = PosologyService_getRelatedPosologyUnitsByIds(vapi, new List<int>(unitIds).ToArray(), new List<int>(unitIds).Count);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches active principle doses by product id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Active principle details</returns>
        public ActivePrincipleDosesList SearchActivePrincipleDosesByProductId(int productId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // A null native result gives null, not an empty list.
            IntPtr res = PosologyService_searchActivePrincipleDosesByProductId(vapi, productId, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new ActivePrincipleDosesList(res) : null;
        }

        /// <summary>
        /// Searches for posology descriptor by the active ingredient group using the provided parameters.
        /// </summary>
        /// <param name="drugId">The drug identifier. Either a CNG id or a product id.</param>
        /// <param name="drugType">Type of the drug.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="dateOfBirth">The date of birth.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Best posology by population restrictions</returns>
        public unsafe PosologyDescriptors SearchCommonNameGroupPosologyDescriptors(int drugId, DrugType drugType, Gender gender, DateTime? dateOfBirth, float weight, int height, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // A null date of birth becomes 0 here, but the native side never sees that 0 because
            // the pointer on the next line is IntPtr.Zero instead. A set date is turned into whole
            // seconds since 1970-01-01 UTC, with the fraction cut off. For example, 2000-01-01
            // 00:00:00 gives 946684800. A DateTime of Local or Unspecified kind is subtracted as
            // if it were UTC, because DateTime subtraction ignores Kind.
            long __dateOfBirth__ = dateOfBirth == null ? 0 : (long)((DateTime)dateOfBirth - new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            // The native call gets the address of the stack local above, not a copy of it. So the
            // pointer is only valid during this method, and the local must stay declared in this
            // method for as long as the call uses it. A null pointer is how "no date of birth"
            // reaches the native side, so it must not be swapped for a pointer to 0.
            IntPtr ___dateOfBirth__ = dateOfBirth == null ? IntPtr.Zero : new IntPtr (&__dateOfBirth__);
            // Unlike the check methods, this call takes no age, creatinine clearance or hepatic
            // insufficiency. The patient's age comes only from the date of birth given above.
            IntPtr res = PosologyService_searchCommonNameGroupPosologyDescriptors(vapi, drugId, drugType, gender, ___dateOfBirth__, weight, height, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new PosologyDescriptors(res) : null;
        }

        /// <summary>
        /// Searches dose unit by the active ingredient group id.
        /// </summary>
        /// <param name="commonNameGroupId">The common name group identifier.</param>
        /// <returns>List of dose units</returns>
        public DoseUnitList SearchDoseUnitByCommonNameGroupId(int commonNameGroupId)
        {
            IntPtr res = PosologyService_searchDoseUnitByCommonNameGroupId(vapi, commonNameGroupId);
            return (res != IntPtr.Zero) ? new DoseUnitList(res) : null;
        }

        /// <summary>
        /// Searches dose unit by product id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>List of dose units</returns>
        public DoseUnitList SearchDoseUnitByProductId(int productId)
        {
            IntPtr res = PosologyService_searchDoseUnitByProductId(vapi, productId);
            return (res != IntPtr.Zero) ? new DoseUnitList(res) : null;
        }

        /// <summary>
        /// Searches dosage by product Id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <param name="routeIds">The route identifiers.</param>
        /// <returns>Best possible doses</returns>
        public NumberOfDosesList SearchDosesByProductId(int productId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds, IEnumerable<int> routeIds)
        {
            // A null native result gives null, not an empty list.
            IntPtr res = PosologyService_searchDosesByProductId(vapi, productId, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count, new List<int>(routeIds).ToArray(), new List<int>(routeIds).Count);
            return (res != IntPtr.Zero) ? new NumberOfDosesList(res) : null;
        }

        /// <summary>
        /// Searches the available routes by active ingredient group id.
        /// </summary>
        /// <param name="commonNameGroupId">The common name group identifier.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <returns>List of routes</returns>
        public CommonNameGroupPosologyRouteList SearchPosologyRouteByCommonNameGroupId(int commonNameGroupId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds)
        {
            // Only indication ids are marshalled. Route ids are not part of this search.
            IntPtr res = PosologyService_searchPosologyRouteByCommonNameGroupId(vapi, commonNameGroupId, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count);
            return (res != IntPtr.Zero) ? new CommonNameGroupPosologyRouteList(res) : null;
        }

        /// <summary>
        /// Searches the available routes by product id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="age">The age.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="height">The height.</param>
        /// <param name="creatinClearance">The creatinine clearance.</param>
        /// <param name="hepaticInsufficiency">The hepatic insufficiency.</param>
        /// <param name="indicationIds">The indication identifiers.</param>
        /// <returns>List of routes</returns>
        public RouteList SearchPosologyRouteByProductId(int productId, Gender gender, float age, float weight, int height, int creatinClearance, HepaticInsufficiency hepaticInsufficiency, IEnumerable<int> indicationIds)
        {
            // Only indication ids are marshalled. Route ids are not part of this search.
            IntPtr res = PosologyService_searchPosologyRouteByProductId(vapi, productId, gender, age, weight, height, creatinClearance, hepaticInsufficiency, new List<int>(indicationIds).ToArray(), new List<int>(indicationIds).Count);
            return (res != IntPtr.Zero) ? new RouteList(res) : null;
        }

        /// <summary>
        /// Searches posology units by CNG id.
        /// </summary>
        /// <param name="commonNameGroupId">The common name group identifier.</param>
        /// <returns>List of posology units</returns>
        public CommonNameGroupPosologyUnitList SearchPosologyUnitByCommonNameGroupId(int commonNameGroupId)
        {
            // The common name group searches return CommonNameGroupPosologyUnitList and not
            // PosologyUnitList.
            IntPtr res = PosologyService_searchPosologyUnitByCommonNameGroupId(vapi, commonNameGroupId);
            return (res != IntPtr.Zero) ? new CommonNameGroupPosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches posology units by package id.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList SearchPosologyUnitByPackageId(int packageId)
        {
            IntPtr res = PosologyService_searchPosologyUnitByPackageId(vapi, packageId);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches posology units by product id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList SearchPosologyUnitByProductId(int productId)
        {
            IntPtr res = PosologyService_searchPosologyUnitByProductId(vapi, productId);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches posology units by presentation id.
        /// </summary>
        /// <param name="ucdId">The UCD identifier.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList SearchPosologyUnitByUcdId(int ucdId)
        {
            IntPtr res = PosologyService_searchPosologyUnitByUcdId(vapi, ucdId);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches posology prescription units by CNG id.
        /// </summary>
        /// <param name="commonNameGroupId">The common name group identifier.</param>
        /// <returns>List of posology unit</returns>
        public CommonNameGroupPosologyUnitList SearchPrescriptionUnitsByCommonNameGroupId(int commonNameGroupId)
        {
            // Returns the common name group list type, the same as
            // SearchPosologyUnitByCommonNameGroupId.
            IntPtr res = PosologyService_searchPrescriptionUnitsByCommonNameGroupId(vapi, commonNameGroupId);
            return (res != IntPtr.Zero) ? new CommonNameGroupPosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches posology prescription units by package id.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList SearchPrescriptionUnitsByPackId(int packageId)
        {
            IntPtr res = PosologyService_searchPrescriptionUnitsByPackId(vapi, packageId);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches posology prescription units by product id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList SearchPrescriptionUnitsByProductId(int productId)
        {
            IntPtr res = PosologyService_searchPrescriptionUnitsByProductId(vapi, productId);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches posology prescription units by presentation id.
        /// </summary>
        /// <param name="ucdId">The UCD identifier.</param>
        /// <returns>List of posology units</returns>
        public PosologyUnitList SearchPrescriptionUnitsByUcdId(int ucdId)
        {
            IntPtr res = PosologyService_searchPrescriptionUnitsByUcdId(vapi, ucdId);
            return (res != IntPtr.Zero) ? new PosologyUnitList(res) : null;
        }

        /// <summary>
        /// Searches the routes by active ingredient group id.
        /// </summary>
        /// <param name="commonNameGroupId">The common name group identifier.</param>
        /// <returns>List of routes</returns>
        public RouteList SearchRoutesByCommonNameGroupId(int commonNameGroupId)
        {
            IntPtr res = PosologyService_searchRoutesByCommonNameGroupId(vapi, commonNameGroupId);
            return (res != IntPtr.Zero) ? new RouteList(res) : null;
        }

        /// <summary>
        /// Searches the routes by the package id.
        /// </summary>
        /// <param name="packId">The package identifier.</param>
        /// <returns>List of routes</returns>
        public RouteList SearchRoutesByPackId(int packId)
        {
            IntPtr res = PosologyService_searchRoutesByPackId(vapi, packId);
            return (res != IntPtr.Zero) ? new RouteList(res) : null;
        }

        /// <summary>
        /// Searches the routes by product id.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>List of routes</returns>
        public RouteList SearchRoutesByProductId(int productId)
        {
            IntPtr res = PosologyService_searchRoutesByProductId(vapi, productId);
            return (res != IntPtr.Zero) ? new RouteList(res) : null;
        }

        /// <summary>
        /// Searches the routes by the UCD id.
        /// </summary>
        /// <param name="ucdId">The UCD identifier.</param>
        /// <returns>List of routes</returns>
        public RouteList SearchRoutesByUcdId(int ucdId)
        {
            IntPtr res = PosologyService_searchRoutesByUcdId(vapi, ucdId);
            return (res != IntPtr.Zero) ? new RouteList(res) : null;
        }
    }
}
