/*
 * Defines serial-port presets for several scale types, each attached to a MAL node through
 * IMalNodeExtension. SystemScales holds the node and five EnableEdit flags that all return true.
 * Each subclass overrides InitAfterUserCreate to write its fixed values into the node with
 * SetParameter and then calls the base method. Subclasses override a flag to false to lock that
 * parameter. MalNode must be set before InitAfterUserCreate on any subclass that writes
 * parameters, because malNode starts out null.
 */
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Scales
{
	public class SystemScales: IMalNodeExtension
    {
        private IMalNode malNode;
        public IMalNode MalNode
        {
            get
            {
                return this.malNode;
            }
            set
            {
                this.malNode = value;
            }
        }
        /// <summary>
        /// The base lifecycle hooks do nothing, so a subclass's call to base adds no side effects.
        /// </summary>
        public virtual void InitAfterUserCreate()
        {
        }

        public virtual void InitAfterLoad()
        {
        }

        public virtual void CleanupBeforeUserDelete()
        {
        }

        /// <summary>
        /// Each EnableEdit getter returns a boxed bool as object; the base leaves every parameter
        /// editable unless a subclass returns false.
        /// </summary>
        public virtual object baudRateEnableEdit 
        {
            get
            {
                return true;
            }
        }
        public virtual object dataBitsEnableEdit
        {
            get
            {
                return true;
            }
        }  
        public virtual object stopBitsEnableEdit
        {
            get
            {
                return true;
            }
        }        
        public virtual object flowControlEnableEdit
        {
            get
            {
                return true;
            }
        } 
        public virtual object parityEnableEdit
        {
            get
            {
                return true;
            }
        }
    }

    public class SystemKern : SystemScales
    {
        /// <summary>
        /// Writes dataBits, stopBits, flowControl and parity but not baudRate, which also stays
        /// editable because baudRateEnableEdit is not overridden.
        /// </summary>
        public override void InitAfterUserCreate()
        {
            base.MalNode.SetParameter("dataBits", 8);
            base.MalNode.SetParameter("stopBits", 0);
            base.MalNode.SetParameter("flowControl", 1);
            base.MalNode.SetParameter("parity", 0);
            base.InitAfterUserCreate();
        }   
        public override object dataBitsEnableEdit
        {
            get
            {
                return false;
            }
        }  
        public override object stopBitsEnableEdit
        {
            get
            {
                return false;
            }
        }        
        public override object flowControlEnableEdit
        {
            get
            {
                return false;
            }
        } 
        public override object parityEnableEdit
        {
            get
            {
                return false;
            }
        }      
    }

    /// <summary>
    /// Sets no parameters and overrides no flag, so all five parameters stay editable.
    /// </summary>
    public class SystemMettlerToledo : SystemScales
    {
        public override void InitAfterUserCreate()
        {
            base.InitAfterUserCreate();
        }
    }

    public class SystemSartorius : SystemScales
    {
        public override void InitAfterUserCreate()
        {
            // The baud rate is passed as a double literal, unlike the integer values written
            // below.
            base.MalNode.SetParameter("baudRate", 9600d);
            base.MalNode.SetParameter("dataBits", 8);
            base.MalNode.SetParameter("stopBits", 0);            
            base.MalNode.SetParameter("parity", 0);
            base.InitAfterUserCreate();
        }        
        /// <summary>
        /// Locks the four parameters written above; flowControl is neither written nor locked, so
        /// it keeps its value and stays editable.
        /// </summary>
        public override object baudRateEnableEdit
        {
            get
            {
                return false;
            }
        }
        public override object dataBitsEnableEdit
        {
            get
            {
                return false;
            }
        }
        public override object stopBitsEnableEdit
        {
            get
            {
                return false;
            }
        }
        public override object parityEnableEdit
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Writes the same four parameters as SystemSartorius with different values but overrides no
    /// EnableEdit flag, so the user can still change each of them.
    /// </summary>
    public class SystemSartoriusLA : SystemScales
    {
        public override void InitAfterUserCreate()
        {
            base.MalNode.SetParameter("baudRate", 1200d);
            base.MalNode.SetParameter("dataBits", 7);
            base.MalNode.SetParameter("stopBits", 0);
            base.MalNode.SetParameter("parity", 1);
            base.InitAfterUserCreate();
        }        
    }

    public class SystemPrecisa : SystemScales
    {
        public override void InitAfterUserCreate()
        {
            base.MalNode.SetParameter("dataBits", 7);
            base.MalNode.SetParameter("stopBits", 0);
            base.MalNode.SetParameter("flowControl", 1);
            base.MalNode.SetParameter("parity", 2);
            base.InitAfterUserCreate();
        }
        /// <summary>
        /// These overrides return true, the same as the base, so Precisa's preset values stay
        /// editable.
        /// </summary>
        public override object dataBitsEnableEdit
        {
            get
            {
                return true;
            }
        }
        public override object stopBitsEnableEdit
        {
            get
            {
                return true;
            }
        }
        public override object flowControlEnableEdit
        {
            get
            {
                return true;
            }
        }
        public override object parityEnableEdit
        {
            get
            {
                return true;
            }
        }
    }
}
