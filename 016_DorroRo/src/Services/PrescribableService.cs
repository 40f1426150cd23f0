/*
 * Holds a native handle assigned by GetInstance, which returns the same instance; the class
 * defines no other operations.
 */
using System;
using DorroRo.Domain;

namespace DorroRo.Services {
    public class PrescribableService : AbstractDalverexService<PrescribableService> {

        private IntPtr vapi;

        // Package-private
        internal override PrescribableService GetInstance (IntPtr vapi) {
            this.vapi = vapi;
            return this;
        }

    }
}
