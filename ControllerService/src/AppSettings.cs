/*
 * Holds four optional settings, two interface ids and two program ids, and converts them to and
 * from JSON with Newtonsoft.Json; fields missing from the JSON stay null because every property is
 * nullable.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Runtime.ConstrainedExecution;

namespace ControllerService
{
    public class AppSettings
    {
        public virtual String? PrimaryInterfaceId { set; get; }
        public virtual String? SecondaryInterfaceId { set; get; }
        public virtual UInt16? PrimaryProgId { set; get; }
        public virtual UInt16? SecondaryProgId { set; get; }

        public static AppSettings? FromJson(String json)
        {
            return JsonConvert.DeserializeObject<AppSettings>(json);
        }

        public String ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
