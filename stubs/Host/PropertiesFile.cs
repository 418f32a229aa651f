// Stand-in for the phone's store of Application.Properties: one file, in the folder named by
// HANDBAGS_DATA_DIR, else in this user's local application data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Host
{
    class PropertiesFile : IDeserializer
    {
        static readonly DataContractSerializer Serializer =
            new DataContractSerializer(typeof(Dictionary<string, object>), new[] { typeof(List<int>) });

        static string Folder => Environment.GetEnvironmentVariable("HANDBAGS_DATA_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "handbags_designs");

        static string FilePath => Path.Combine(Folder, "properties.xml");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(FilePath))
                return Task.FromResult<IDictionary<string, object>>(null);
            using (var stream = File.OpenRead(FilePath))
                return Task.FromResult((IDictionary<string, object>)Serializer.ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            Directory.CreateDirectory(Folder);
            using (var stream = File.Create(FilePath))
                Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }
    }
}
