/*
 * Works out a license status by running a fixed chain of checks against an ILicenseCore, storing
 * each intermediate result and the final status back on that core. The core does the disk reads,
 * signature and system checks, date parsing and server calls; this class only sets their order and
 * picks the outcome. A failed check sets CurrentLicenseStatus, usually runs PerformStatusAction
 * and returns. Some registration failures instead delete the registration and rerun the whole
 * chain once with recursion turned off.
 */
using Talnelia.Licensing.Classes;
using System;
using System.Threading.Tasks;

namespace Talnelia.Licensing
{
    public class StatusChecker : IStatusChecker
    {
        #region Constructors

        /// <summary>
        /// Core must be set before the check runs: with a null core the first member access throws
        /// inside the try, and the method returns GettingLicenseDataFailed.
        /// </summary>
        public StatusChecker(ILicenseCore core)
        {
            Core = core;
        }

        #endregion Constructors

        #region Properties

        public ILicenseCore Core { get; set; }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Nested calls always pass allowRecursion as false, so the chain runs at most two levels
        /// deep. Their return values are discarded, and the outer call carries on with whatever
        /// data and flags the inner call left on Core.
        /// </summary>
        public async Task<LicenseCoreBase.LicenseStatus> SetLicenseStatusAsync(bool allowRecursion = true, bool user = true)
        {
            try
            {
                // The client is built from APIAddress only when none exists yet, so later calls
                // reuse it.
                if (Core.Client == null)
                    Core.Client = Core.GetClient(Core.APIAddress);

                if (Core.SetProductDescription() == false)
                {
                    Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotActivated;
                    await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                    return Core.CurrentLicenseStatus;
                }

                // The activation is read and checked first. The registration is only read once the
                // activation is signed with Core.Key and matches this system.
                Core.ActivationDto = Core.GetActivationFromDisk();

                if (Core.ActivationDto == null)
                {
                    Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotActivated;
                    await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                    return Core.CurrentLicenseStatus;
                }

                Core.ActivationDataOnDiskIsValid = Core.ActivationHasValidSignature(Core.ActivationDto, Core.Key);

                if (Core.ActivationDataOnDiskIsValid == false)
                {
                    Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.InvalidActivationOnDisk;
                    await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                    return Core.CurrentLicenseStatus;
                }

                Core.ActivationIsValidOnThisSystem = Core.ActivationIsValidForThisSystem(Core.ActivationDto);

                if (Core.ActivationIsValidOnThisSystem == false)
                {
                    Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.InvalidActivationOnSystem;
                    await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                    return Core.CurrentLicenseStatus;
                }

                Core.RegistrationDto = Core.GetRegistrationFromDisk();

                if (Core.RegistrationDto == null)
                {
                    Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotRegistered;
                    await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                    return Core.CurrentLicenseStatus;
                }

                Core.RegistrationDataOnDiskIsValid = Core.RegistrationHasValidSignature(Core.RegistrationDto, Core.Key);

                if (Core.RegistrationDataOnDiskIsValid == false)
                {
                    if (allowRecursion)
                    {
                        // When recursion is allowed, a badly signed registration is deleted rather
                        // than reported. If the delete worked, the rerun stops at the
                        // missing-registration check with NotRegistered.
                        bool deleteSuccess = Core.DeleteRegistrationOnDisk();

                        Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotRegistered;
                        // This branch passes false for user, unlike the others, and then reruns
                        // the chain.
                        await Core.PerformStatusAction(false, false).ConfigureAwait(false);

                        await SetLicenseStatusAsync(false, user).ConfigureAwait(false);
                    }
                    else
                    {
                        Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.InvalidRegistrationOnDisk;
                        await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                        return Core.CurrentLicenseStatus;
                    }
                }

                Core.RegistrationIsValidOnThisSystem = Core.RegistrationIsValidForThisSystem(Core.RegistrationDto);

                if (Core.RegistrationIsValidOnThisSystem == false)
                {
                    if (allowRecursion)
                    {
                        bool deleteSuccess = Core.DeleteRegistrationOnDisk();

                        Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotRegistered;
                        // Unlike the signature branch, this one reruns without calling
                        // PerformStatusAction first.
                        await SetLicenseStatusAsync(false, user).ConfigureAwait(false);
                    }
                    else
                    {
                        Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.InvalidRegistrationOnSystem;
                        await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                        return Core.CurrentLicenseStatus;
                    }
                }

                // The activation and the registration must carry the same license key. On a
                // mismatch the registration is deleted and NotRegistered is returned, with no
                // rerun.
                Core.LicenseKeyValuesDiffer = Core.LicenseKeysDiffer(Core.ActivationDto, Core.RegistrationDto);

                if (Core.LicenseKeyValuesDiffer)
                {
                    Core.DeleteRegistrationOnDisk();

                    Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotRegistered;
                    await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                    return Core.CurrentLicenseStatus;
                }

                DateTime intervalBase = Core.GetDateTimeFromString(Core.RegistrationDto.Registration.IntervalBase);

                // The registration is overdue for an interval check once IntervalBase plus
                // Interval days lies in the past. For example, a base 10 days ago with an Interval
                // of 7 is overdue.
                if (intervalBase.AddDays(Core.RegistrationDto.Registration.Interval) < DateTime.Now)
                {
                    await Core.UpdateIntervalStatusAsync().ConfigureAwait(false);
                    await SetLicenseStatusAsync(false, user).ConfigureAwait(false);

                    // IntervalBase is re-read after the update and rerun, because they may have
                    // replaced the registration on Core. Only if it is still overdue does the
                    // result become IntervalCheckRequired.
                    intervalBase = Core.GetDateTimeFromString(Core.RegistrationDto.Registration.IntervalBase);

                    if (intervalBase.AddDays(Core.RegistrationDto.Registration.Interval) < DateTime.Now)
                    {
                        Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.IntervalCheckRequired;
                        await Core.PerformStatusAction(false, user).ConfigureAwait(false);

                        return Core.CurrentLicenseStatus;
                    }
                }

                if (Core.ActivationDataOnDiskIsValid && Core.ActivationIsValidOnThisSystem && Core.RegistrationDataOnDiskIsValid && Core.RegistrationIsValidOnThisSystem)
                {
                    // IntervalSyncCount only rises in the server refresh path below, so this
                    // update runs on every call until that path has run once.
                    if (Core.IntervalSyncCount == 0)
                    {
                        await Core.UpdateIntervalStatusAsync().ConfigureAwait(false);
                    }

                    Core.StoreCustomDataInMemory();

                    Core.ExpiryDate = Core.GetDateTimeFromString(Core.RegistrationDto.Registration.ExpiryDate);

                    // TimeSpan.Days truncates toward zero. So 10.9 days left gives 10, and an
                    // expiry half a day ago gives 0; both land in the NearingExpiration range of 0
                    // to 10 inclusive.
                    TimeSpan span = Core.ExpiryDate - DateTime.Now;
                    Core.DaysRemaining = span.Days;

                    if ((Core.DaysRemaining >= 0) && (Core.DaysRemaining <= 10))
                    {
                        Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NearingExpiration;

                        await Core.PerformStatusAction(true, user).ConfigureAwait(false);

                        return Core.CurrentLicenseStatus;
                    }
                    else
                    {
                        // Here DaysRemaining is above 10 or negative. Above 10 always means a
                        // later calendar day, so the license is current; a negative count falls
                        // through as expired.
                        if (Core.ExpiryDate.Date > DateTime.Now.Date)
                        {
                            Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.IsRegisteredAndCurrent;
                            return Core.CurrentLicenseStatus;
                        }

                        // The license is expired and a server is configured. The expiry is fetched
                        // from the server once, the sync is counted, and the chain reruns without
                        // recursion; the status that rerun sets is the one returned.
                        if ((Core.Client != null && string.IsNullOrEmpty(Core.APIAddress) == false) && allowRecursion)
                        {
                            await Core.ApiCallIntervalStatusAsync().ConfigureAwait(false);
                            Core.IntervalSyncCount++;

                            await SetLicenseStatusAsync(false, user).ConfigureAwait(false);

                            return Core.CurrentLicenseStatus;
                        }
                        else
                        {
                            // This is reached inside that rerun when the refreshed data still
                            // shows the license as expired.
                            if (
                                    (Core.Client != null && string.IsNullOrEmpty(Core.APIAddress) == false) && (allowRecursion == false)
                                )
                            {
                                Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.IsRegisteredButExpired;

                                await Core.PerformStatusAction(true, user).ConfigureAwait(false);

                                return Core.CurrentLicenseStatus;
                            }
                        }
                    }
                }
            }
            catch (System.IO.IOException)
            {
                Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.GettingLicenseDataFailed;

                return Core.CurrentLicenseStatus;
            }
            catch (Exception)
            {
                Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.GettingLicenseDataFailed;

                return Core.CurrentLicenseStatus;
            }

            // This is reached when no branch returned, for example when the license is expired and
            // there is no client or APIAddress is empty.
            Core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.GettingLicenseDataFailed;

            return Core.CurrentLicenseStatus;
        }

        #endregion Functions
    }
}
