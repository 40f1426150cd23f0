/*
 * Wraps a native composition record. It holds a molecule with a per-volume amount, a unit string
 * and a posology unit, plus a ranking string, an excipient type string and a substance type, and a
 * parallel set of substituent fields. Each property calls its own dorroro.dll getter on the shared
 * _pointer and nothing is cached, so repeated reads return new wrapper objects or new strings.
 * Object-valued getters turn a zero pointer into null, string getters go through
 * Marshal.PtrToStringAnsi, and numbers and the SubstanceType enum come back directly.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Composition : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "Composition_getExcipientType")]
        internal static extern IntPtr Composition_getExcipientType(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getId")]
        internal static extern int Composition_getId(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getMolecule")]
        internal static extern IntPtr Composition_getMolecule(IntPtr instance);
        /// <summary>
        /// PerVolume and SubstituentPerVolume come back as single-precision floats and are handed
        /// to callers unchanged, with no conversion to double.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "Composition_getPerVolume")]
        internal static extern float Composition_getPerVolume(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getPerVolumePosologyUnit")]
        internal static extern IntPtr Composition_getPerVolumePosologyUnit(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getPerVolumeUnit")]
        internal static extern IntPtr Composition_getPerVolumeUnit(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getRanking")]
        internal static extern IntPtr Composition_getRanking(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getSubstituentMolecule")]
        internal static extern IntPtr Composition_getSubstituentMolecule(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getSubstituentPerVolume")]
        internal static extern float Composition_getSubstituentPerVolume(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getSubstituentPerVolumePosologyUnit")]
        internal static extern IntPtr Composition_getSubstituentPerVolumePosologyUnit(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getSubstituentPerVolumeUnit")]
        internal static extern IntPtr Composition_getSubstituentPerVolumeUnit(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Composition_getType")]
        internal static extern SubstanceType Composition_getType(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "Composition_release")]
        internal static extern void Composition_release(IntPtr list);

        internal Composition(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Releases the native composition only while _pointer is non-zero, so an object that has
        /// already gone through Dispose is not released again here.
        /// </summary>
        ~Composition()
        {
            if (_pointer != IntPtr.Zero)
            {
                Composition_release(_pointer);
            }
        }

        public void Dispose()
        {
            Composition_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public string ExcipientType {
            get {
                // A zero pointer from the native getter gives null here, because
                // Marshal.PtrToStringAnsi returns null for IntPtr.Zero.
                return Marshal.PtrToStringAnsi(Composition_getExcipientType(_pointer));
            }
            
        }
    
        public int Id {
            get {
                return Composition_getId(_pointer);
            }
            
        }
    
        public Molecule Molecule {
            get {
                // The main molecule comes back as a pointer; a zero pointer gives null instead of
                // a wrapper.
                IntPtr p = Composition_getMolecule(_pointer);
                if (p != IntPtr.Zero) {
                    return new Molecule(p);
                }
                return null;
            }
            
        }
    
        public float PerVolume {
            get {
                return Composition_getPerVolume(_pointer);
            }
            
        }
    
        public PosologyUnit PerVolumePosologyUnit {
            get {
                IntPtr p = Composition_getPerVolumePosologyUnit(_pointer);
                if (p != IntPtr.Zero) {
                    return new PosologyUnit(p);
                }
                return null;
            }
            
        }
    
        /// <summary>
        /// The record has two unit values for the same amount: this plain string and the
        /// PosologyUnit object above, each read through its own native getter.
        /// </summary>
        public string PerVolumeUnit {
            get {
                return Marshal.PtrToStringAnsi(Composition_getPerVolumeUnit(_pointer));
            }
            
        }
    
        public string Ranking {
            get {
                return Marshal.PtrToStringAnsi(Composition_getRanking(_pointer));
            }
            
        }
    
        /// <summary>
        /// The substituent fields follow the same pattern as the main ones. A zero pointer here
        /// gives null, so callers need a null check before they use the result.
        /// </summary>
        public Molecule SubstituentMolecule {
            get {
                IntPtr p = Composition_getSubstituentMolecule(_pointer);
                if (p != IntPtr.Zero) {
                    return new Molecule(p);
                }
                return null;
            }
            
        }
    
        public float SubstituentPerVolume {
            get {
                return Composition_getSubstituentPerVolume(_pointer);
            }
            
        }
    
        /// <summary>
        /// Applies the same zero-to-null rule as PerVolumePosologyUnit, here to the substituent's
        /// unit pointer.
        /// </summary>
        public PosologyUnit SubstituentPerVolumePosologyUnit {
            get {
                IntPtr p = Composition_getSubstituentPerVolumePosologyUnit(_pointer);
                if (p != IntPtr.Zero) {
                    return new PosologyUnit(p);
                }
                return null;
            }
            
        }
    
        public string SubstituentPerVolumeUnit {
            get {
                return Marshal.PtrToStringAnsi(Composition_getSubstituentPerVolumeUnit(_pointer));
            }
            
        }
    
        /// <summary>
        /// Returned directly as the SubstanceType enum, the same type CompositionService takes when
        /// it filters compositions by substance type.
        /// </summary>
        public SubstanceType Type {
            get {
                return Composition_getType(_pointer);
            }
            
        }
    }
}
