/*
 * Saves and loads objects as UTF-8 XML files using XmlSerializer. One static semaphore with a
 * count of one makes every save and load in the process take turns, so a read never overlaps a
 * write.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;

namespace MultipleReplacer
{
    internal class FileUtility
    {
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public static async Task SerializeAsync<T>(T data, string filePath)
        {
            // Awaiting lets the caller yield rather than block while another save or load holds
            // the semaphore.
            await _semaphore.WaitAsync();
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(T));

                // Passing false overwrites an existing file instead of appending to it.
                using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    // Asynchronously serialize the object and save to the target file path
                    await Task.Run(() => xmlSerializer.Serialize(writer, data));

                    // Ensure that all data is written to the file
                    await writer.FlushAsync();
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public static T Deserialize<T>(string filePath)
        {
            // This synchronous wait blocks the calling thread until any pending save finishes.
            _semaphore.Wait();
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(T));
                var settings = new XmlReaderSettings();

                using (var reader = new StreamReader(filePath, Encoding.UTF8))
                using (var xmlReader = XmlReader.Create(reader, settings))
                {
                    // Exceptions from opening or parsing still pass through finally, so the
                    // semaphore is always released.
                    return (T)xmlSerializer.Deserialize(xmlReader);
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }
    }
}
