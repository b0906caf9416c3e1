using System;
using System.IO;
using System.Xml;
using Melbenex.Diagnostics;

namespace Melbenex.Configuration
{
    /// <summary>
    /// Save a configuration to a TAM Fx XML stream.
    /// </summary>
    /// <remarks>
    /// The serializer can serialize types that have public properties with getter
    /// and setter methods therefore the methods have the free function style.
    /// </remarks>
    public static class Serializer
    {
        /// <summary>
        /// Serializes the given <paramref name="configuration"/> to the <paramref name="path"/>.
        /// </summary>
        /// <param name="path">
        /// The file path where the configuration is to be stored.
        /// </param>
        /// <param name="configuration">
        /// The configuration that is to be saved.
        /// </param>
        public static void Save(string path, object configuration)
        {
            // The null check comes first because GetType below needs an instance and the file must
            // not be created for nothing.
            if (configuration == null) throw new ArgumentNullException("configuration");

            // The runtime type, not object, selects the serializer, so derived configuration types
            // are written with all their own properties.
            var type = configuration.GetType();

            try
            {
                // StreamWriter creates or overwrites the file; disposing it flushes the XML before
                // the success is logged.
                using (var streamWriter = new StreamWriter(path))
                {
                    XmlSerializerFactory.GetSerializer(type).Serialize(streamWriter, configuration);
                }
            }
            catch (UnauthorizedAccessException exception)
            {
                // File access failures of every kind are wrapped in ConfigurationException, so
                // callers handle one exception type; the original stays as the inner exception.
                throw new ConfigurationException("Could not write configuration.", exception);
            }
            catch (ArgumentException exception)
            {
                throw new ConfigurationException("Could not write configuration.", exception);
            }
            catch (IOException exception)
            {
                throw new ConfigurationException("Could not write configuration.", exception);
            }
            catch (System.Security.SecurityException exception)
            {
                throw new ConfigurationException("Could not write configuration.", exception);
            }

            // Reached only after a successful write, so the log never reports a save that failed.
            Log.Inform("Saved {0} to {1}.", type.Name, path);
        }

        /// <summary>
        /// Serializes the given <paramref name="configuration"/> to the <paramref name="writer"/>.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="XmlWriter"/> where the configuration is to be stored.
        /// </param>
        /// <param name="configuration">
        /// The configuration that is to be saved.
        /// </param>
        public static void Save(XmlWriter writer, object configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            try
            {
                // Serialization failures surface as InvalidOperationException; unlike the file
                // overload, writer errors are not wrapped here.
                XmlSerializerFactory.GetSerializer(configuration.GetType()).Serialize(writer, configuration);
            }
            catch (InvalidOperationException e)
            {
                throw new ConfigurationException("Could not correctly serialize the TAM configuration.", e);
            }
        }
    }
}
