using App.Singletons;
using DevComponents;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// True when the serial number model's value equals the integer from the serial combo box;
        /// both sides are compared as int.
        /// </summary>
        private bool MatchesSelectedSn(TelvoLio.Models.AvailableSN_Model availableSn)
        {
            return SingletonHolder062.Invoke(availableSn) == (int)StaticHolder91.Invoke(this.serialComboBox);
        }

        /// <summary>
        /// Holds one shared instance whose methods back the static selector and predicate fields
        /// below.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DelegateCache
        {
            public static Func<TelvoLio.Models.ATFFirearmType_Model, Box<string>> ModelNameSelector;

            public static Func<TelvoLio.Models.ATFFirearmType_Model, ValueWrapper<int>> ModelCountSelector;

            public static Func<TelvoLio.Models.ATFFirearmType_Model, Box<string>> ModelTypeSelector;

            public static Func<TelvoLio.Models.ATFFirearmType_Model, Box<string>> ModelCodeSelector;

            public static Func<TelvoLio.Models.TempFirearm_Model, bool> FirearmFilter;

            public static Func<TelvoLio.Models.ATFFirearmType_Model, Box<string>> ModelDescriptionSelector;

            public static Predicate<TelvoLio.Models.TempFirearm_Model> FirearmPredicate;

            public static readonly F4473Seller.DelegateCache Instance = new F4473Seller.DelegateCache();

            public DelegateCache()
            {
            }

            /// <summary>
            /// Name, code, description and label selectors all wrap the same Sentinel132 result in
            /// a new Box each call.
            /// </summary>
            internal Box<string> SelectName(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return new Box<string>(Sentinel132.Invoke(firearmType));
            }

            internal ValueWrapper<int> SelectCount(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return new ValueWrapper<int>(StaticHolder59.Invoke(firearmType));
            }

            internal Box<string> SelectCode(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return new Box<string>(Sentinel132.Invoke(firearmType));
            }

            internal Box<string> SelectDescription(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return new Box<string>(Sentinel132.Invoke(firearmType));
            }

            internal bool IsKnownTypeA(TelvoLio.Models.TempFirearm_Model firearm)
            {
                // Compares the firearm's value against an integer read from embedded data at
                // offset 64384; IsKnownTypeB uses offset 64388.
                return SingletonHolder006.Invoke(firearm) == EmbeddedDataReader.ReadInt32(64384);
            }

            internal Box<string> SelectLabel(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return new Box<string>(Sentinel132.Invoke(firearmType));
            }

            internal bool IsKnownTypeB(TelvoLio.Models.TempFirearm_Model firearm)
            {
                return SingletonHolder006.Invoke(firearm) == EmbeddedDataReader.ReadInt32(64388);
            }
        }

        /// <summary>
        /// Collects copies into Results; Results must be assigned before AddClone is called.
        /// </summary>
        private sealed class CloneCollector
        {
            public List<TelvoLio.Models.TempFirearm_Model> Results;

            public CloneCollector()
            {
            }

            internal void AddClone(TelvoLio.Models.TempFirearm_Model firearm)
            {
                // Adds the DefaultHolder086 result for the firearm, cast back to
                // TempFirearm_Model, rather than the firearm itself.
                SingletonHolder1382.Invoke(this.Results, (TelvoLio.Models.TempFirearm_Model)DefaultHolder086.Invoke(firearm));
            }
        }

        /// <summary>
        /// Captures one firearm so a type model can be tested against it; Firearm must be set
        /// before MatchesFirearm runs.
        /// </summary>
        private sealed class FirearmMatchScope
        {
            public TelvoLio.Models.TempFirearm_Model Firearm;

            public FirearmMatchScope()
            {
            }

            internal bool MatchesFirearm(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                // Both type values pass through InstanceHolder041 before Holder035 compares them.
                return Holder035.Apply(InstanceHolder041.Invoke(ModelTypeAccessor.Invoke(firearmType)), InstanceHolder041.Invoke(FirearmTypeAccessor.Invoke(this.Firearm)));
            }
        }

        private sealed class FirearmClosure
        {
            public TelvoLio.Models.TempFirearm_Model Firearm;

            public FirearmClosure()
            {
            }

            internal bool MatchesFirearm(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return Holder035.Apply(InstanceHolder041.Invoke(ModelTypeAccessor.Invoke(firearmType)), InstanceHolder041.Invoke(FirearmTypeAccessor.Invoke(this.Firearm)));
            }
        }

        /// <summary>
        /// Captures one available serial number; SerialNumber must be set before MatchesSerial
        /// runs.
        /// </summary>
        private sealed class SerialClosure
        {
            public TelvoLio.Models.AvailableSN_Model SerialNumber;

            public SerialClosure()
            {
            }

            internal bool MatchesSerial(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                // The serial's type comes from SingletonHolder129 instead of the firearm type
                // accessor.
                return Holder035.Apply(InstanceHolder041.Invoke(ModelTypeAccessor.Invoke(firearmType)), InstanceHolder041.Invoke(SingletonHolder129.Invoke(this.SerialNumber)));
            }
        }

        private sealed class SerialMatchScopeAlt
        {
            public TelvoLio.Models.AvailableSN_Model SerialNumber;

            public SerialMatchScopeAlt()
            {
            }

            internal bool MatchesSerial(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return Holder035.Apply(InstanceHolder041.Invoke(ModelTypeAccessor.Invoke(firearmType)), InstanceHolder041.Invoke(SingletonHolder129.Invoke(this.SerialNumber)));
            }
        }

        /// <summary>
        /// Same comparison as FirearmMatchScope and FirearmClosure, kept as a separate capture
        /// holder.
        /// </summary>
        private sealed class FirearmContext
        {
            public TelvoLio.Models.TempFirearm_Model Firearm;

            public FirearmContext()
            {
            }

            internal bool MatchesFirearmType(TelvoLio.Models.ATFFirearmType_Model firearmType)
            {
                return Holder035.Apply(InstanceHolder041.Invoke(ModelTypeAccessor.Invoke(firearmType)), InstanceHolder041.Invoke(FirearmTypeAccessor.Invoke(this.Firearm)));
            }
        }
    }
}
