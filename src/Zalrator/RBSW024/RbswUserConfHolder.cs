/*
 * Keeps one Eeprom per board of a switch type taken from Rbsw024TypeId. The LogicModel
 * constructors find the switch type from the model name and fill every board through
 * LoadFromLogicValidating. That method hands each board index to an RbswUserConfSingleEeprom
 * together with the shared callbacks. Overloads that take plain string callbacks wrap them so the
 * Navigation argument is dropped. Missing callbacks are replaced with ones that do nothing.
 */
using System.Runtime.CompilerServices;
using System.Linq;
using Zalrator.ESWConfig;

namespace Zalrator.RBSW024
{
    public class RbswUserConfHolder : IUserConfEepromValidating<LogicModel>
    {
        public readonly Rbsw024TypeId.SwitchTypeInfo Device;

        public Eeprom this[int boardId]
        {
            get { return eeproms[boardId]; }
        }
        public int Length
        {
            get { return eeproms.Length; }
        }

        private Eeprom[] eeproms;

        /// <summary>
        /// Every slot starts as null, so IsValid stays false until each board has been filled.
        /// </summary>
        public RbswUserConfHolder(Rbsw024TypeId.SwitchTypeInfo device)
        {
            Device = device;
            eeproms = new Eeprom[Device.BoardCount];
        }

        public RbswUserConfHolder(LogicModel logicConfiguration, ErrorCallback errorcb = null, WarningCallback warncb = null, ProgressCallback progcb = null)
        {
            // The model string in the XML logic model selects the switch type, which sets the
            // number of EEPROM slots.
            Device = Rbsw024TypeId.GetSwitchType(logicConfiguration.XmlLogicModel.Device.Model);
            eeproms = new Eeprom[Device.BoardCount];
            LoadFromLogicValidating(logicConfiguration, errorcb, warncb, progcb);
        }

        public RbswUserConfHolder(LogicModel logicConfiguration, ValidationErrorCallback errorcb, ValidationWarningCallback warncb, ProgressCallback progcb = null)
        {
            Device = Rbsw024TypeId.GetSwitchType(logicConfiguration.XmlLogicModel.Device.Model);
            eeproms = new Eeprom[Device.BoardCount];
            LoadFromLogicValidating(logicConfiguration, errorcb, warncb, progcb);
        }

        public void LoadFromLogicValidating(LogicModel logicConfiguration, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb)
        {
            LoadFromLogicValidating(logicConfiguration,
                (errorcb != null) ? new ValidationErrorCallback((string x, Navigation y) => errorcb(x)) : null,
                (warncb != null) ? new ValidationWarningCallback((string x, Navigation y) => warncb(x)) : null,
                progcb);
        }

        public void LoadFromLogicValidating(LogicModel logicConfiguration, ValidationErrorCallback errorcb, ValidationWarningCallback warncb, ProgressCallback progcb)
        {
            // Each board gets 1000 progress units. For example, with 3 boards the total is 3000.
            // Board 1 reporting 50 of 100 is forwarded as 50*1000/100 + 1000 = 1500 of 3000.
            uint progressTotal = Device.BoardCount * (uint)1000;
            uint progressActualBase = 0;
            errorcb = (errorcb != null) ? errorcb : new ValidationErrorCallback((string x, Navigation y) => { });
            warncb = (warncb != null) ? warncb : new ValidationWarningCallback((string x, Navigation y) => { });
            // The lambda captures progressActualBase as a variable rather than its value, so the
            // increment after each board moves the offset used by later reports.
            ProgressCallback progress = (progcb != null) ? new ProgressCallback((actNo, actTotal, msg) => { progcb(actNo * (uint)1000 / actTotal + progressActualBase, progressTotal, msg); }) : new ProgressCallback((x, y, z) => { });
            for (int i = 0; i < eeproms.Length; i++)
            {
                // An existing RbswUserConfSingleEeprom is reloaded in place. A null slot, or an
                // Eeprom of any other type, is replaced first.
                if(eeproms[i] == null || !(eeproms[i] is RbswUserConfSingleEeprom))
                    eeproms[i] = new RbswUserConfSingleEeprom();
                (eeproms[i] as RbswUserConfSingleEeprom).LoadFromLogicValidating(logicConfiguration, errorcb, warncb, progress, (byte)i);
                progressActualBase += 1000;
            }
        }

        public void LoadFromLogic(LogicModel logicConfiguration)
        {
            // These lambdas take a single string, so they match the plain-callback overload. All
            // errors, warnings and progress are thrown away.
            LoadFromLogicValidating(logicConfiguration,
                (string x) => { x = null; },
                (string x) => { x = null; },
                (x, y, z) => { z = null; });
        }

        public bool IsValid
        {
            get
            {
                // if every element in eeproms array is not null and matches criterion (when the element is RbswUserConfSingleEeprom, it must be IsValid too)
                return (eeproms != null && eeproms.All(x => x != null && (!(x is RbswUserConfSingleEeprom) || (x as RbswUserConfSingleEeprom).IsValid)));
            }
        }
    }
}
