// Stand-in for IPEmotion's MAL API (IPETRONIK.IPEmotion.Acquisition.MalApi), the host program's
// assembly, which cannot be had here. It holds only what the Scales plug-in calls, and a plain node
// that keeps every parameter set on it so that the host's side can read them back.
using System.Collections.Generic;

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    public interface IMalNode
    {
        void SetParameter(string name, object value);
    }

    public interface IMalNodeExtension
    {
        IMalNode MalNode { get; set; }

        void InitAfterUserCreate();

        void InitAfterLoad();

        void CleanupBeforeUserDelete();
    }

    public class MalNode : IMalNode
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public IDictionary<string, object> Parameters
        {
            get { return this.parameters; }
        }

        public void SetParameter(string name, object value)
        {
            this.parameters[name] = value;
        }
    }
}
