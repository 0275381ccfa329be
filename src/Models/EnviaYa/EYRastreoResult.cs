using Newtonsoft.Json;

namespace DrariLix.Models.EnviaYa
{
    /// <summary>
    /// Reply of the EY broker's "trackings" call. ToString returns the object as JSON, because
    /// WSEnviaYa deserialises it to build its error result.
    /// </summary>
    public class EYRastreoResult
    {
        public string status { get; set; }
        public string status_message { get; set; }

        public EYRastreoResult()
        {
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
