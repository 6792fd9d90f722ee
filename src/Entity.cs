/*
 * Stores string settings in a key/value dictionary and saves or loads them as XML or JSON,
 * choosing the format from the file extension. Save stamps a create or modify time and then writes
 * the file. XmlSerializer cannot handle the dictionary, so for XML it is copied into ElementList
 * just for the write and rebuilt from that list after a load. JSON goes through
 * DataContractJsonSerializer on the _entity member alone. Read records the path and format on the
 * loaded object, and subclasses can mark extra keys as private through IsPrivateField so that
 * Duplicate and Clean leave them alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml.Serialization;

namespace Solrofen.Utils
{
    [Serializable]
    [DataContract()]
    public class Entity
    {
        /// <summary>
        /// Transient XML form of _entity. It is filled only inside WriteAsXML and by XmlSerializer
        /// during a load, then set back to null, so it is null the rest of the time.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "Element")]
        public List<KeyAndValue<string, string>> ElementList = null;

        /// <summary>
        /// The real store. XML skips it, and it is the only member written to JSON, under the name
        /// "Configs".
        /// </summary>
        [XmlIgnore]
        [DataMember(Name = "Configs")]
        public Dictionary<string, string> _entity;

        [XmlIgnore]
        public const string TRUE = "TRUE";

        [XmlIgnore]
        public const string FALSE = "FALSE";

        [XmlIgnore]
        private const string CREATE_ON = "CREATE_ON";

        [XmlIgnore]
        private const string MODIFY_ON = "MODIFY_ON";

        /// <summary>
        /// Format and file picked by Save or Read. Neither is a DataMember or an XML field, so they
        /// are never written into the file.
        /// </summary>
        [XmlIgnore]
        protected EntitySaveType _type = EntitySaveType.XML;

        [XmlIgnore]
        protected string _path = "";

        /// <summary>
        /// Holds one string key and one string value as an XML element, built from a dictionary
        /// pair during a write.
        /// </summary>
        [Serializable]
        public struct KeyAndValue<TypeKey, TypeValue>
        {
            public string Key;
            public string Value;

            public KeyAndValue(KeyValuePair<string, string> pair)
            {
                Key = pair.Key;
                Value = pair.Value;
            }

        }

        public Entity()
        {
            this._entity = new Dictionary<string, string>();
        }

        /// <summary>
        /// Requires ElementList to be non-null; WriteAsXML creates it first.
        /// </summary>
        private void ConvertToList()
        {
            foreach (var kp in this._entity)
            {
                ElementList.Add(new KeyAndValue<string, string>(kp));
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a key that is already present, so the load fails if the file
        /// repeats a key or holds one the constructor already set.
        /// </summary>
        private void ConvertToDictionary()
        {
            foreach (KeyAndValue<string, string> kp in ElementList)
            {
                this._entity.Add(kp.Key, kp.Value);
            }
            ElementList.Clear();
            ElementList = null;
        }

        public bool Has(string key)
        {
            return _entity.ContainsKey(key);
        }

        /// <summary>
        /// A missing key returns "", so a caller cannot tell a missing key from one set to an empty
        /// value.
        /// </summary>
        public string Get(string key)
        {
            if (Has(key))
            {
                return _entity[key];
            }
            return "";
        }



        private void Add(string key, string value)
        {
            if (!this.Has(key)) this._entity.Add(key, value);
        }

        /// <summary>
        /// Adds the key or overwrites its value. Add and Update each check Has again, so each does
        /// nothing in the other's case.
        /// </summary>
        public void Set(string key, string value)
        {
            if (!this.Has(key))
            {
                this.Add(key, value);
            }
            else
            {
                this.Update(key, value);
            }
        }

        private void Update(string key, string value)
        {
            if (this.Has(key)) this._entity[key] = value;
        }

        public void Delete(string key)
        {
            if (this.Has(key)) this._entity.Remove(key);
        }

        protected bool WriteAsXML()
        {
            StreamWriter sw = null;
            try
            {
                // A fresh list each time, so entries from an earlier write are not serialized
                // again.
                ElementList = new List<KeyAndValue<string, string>>();
                ConvertToList();
                // Serializes the runtime type, so subclass fields with XML attributes are
                // included.
                XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                sw = new StreamWriter(_path, false, Encoding.UTF8);
                xmlSerializer.Serialize(sw, this);
                sw.Close();
                sw.Dispose();
                sw = null;
                // Drops the list again so it does not linger between saves.
                ElementList.Clear();
                ElementList = null;
            }
            catch (Exception)
            {
                ElementList.Clear();
                ElementList = null;
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                    sw = null;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies e's non-private keys into this entity, and a non-empty value always overwrites.
        /// An empty value in e clears our value to "" only if we hold a non-empty one or setIfEmpty
        /// is true. For example, if e has A="" and we have A="x", A becomes "". If we lack A, it is
        /// added as "" only when setIfEmpty is true.
        /// </summary>
        public void Duplicate(Entity e, bool setIfEmpty = false)
        {
            if (e == null || e._entity == null) return;

            foreach (string key in e._entity.Keys)
            {
                if (!IsPrivateField(key))
                {
                    if (string.IsNullOrEmpty(e.Get(key)))
                    {
                        if ((this.Has(key) && !string.IsNullOrEmpty(this.Get(key)) || setIfEmpty))
                        {
                            this.Set(key, "");
                        }
                    }
                    else
                    {
                        this.Set(key, e.Get(key));
                    }
                }
            }
        }

        public bool Save(string path)
        {
            this._path = path;
            // The extension match ignores case: "conf.json" upper-cases to "CONF.JSON", which ends
            // with ".JSON". Any other extension returns false without writing.
            if (path.ToUpper().EndsWith("." + EntitySaveType.XML.ToString()))
            {
                this._type = EntitySaveType.XML;
            }
            else if (path.ToUpper().EndsWith("." + EntitySaveType.JSON.ToString()))
            {
                this._type = EntitySaveType.JSON;
            }
            else
            {
                return false;
            }

            // The stamps are set before writing, so they land in the saved file: CREATE_ON on the
            // first write, MODIFY_ON on later ones.
            if (File.Exists(_path))
            {
                this.Set(MODIFY_ON, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                this.Set(CREATE_ON, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (this._type == EntitySaveType.JSON)
            {
                return WriteAsJSON();
            }
            else
            {
                return WriteAsXML();
            }
        }

        private bool WriteAsJSON()
        {
            string json = ToJSONString();
            return SimpleFile.Write(this._path, json);
        }

        public string ToJSONString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The simple format writes the dictionary as a plain object {"key":"value"}
                // instead of an array of Key/Value pairs. LoadAsJSON uses the same setting to read
                // it back.
                var settings = new DataContractJsonSerializerSettings
                {
                    UseSimpleDictionaryFormat = true
                };

                DataContractJsonSerializer serializer = new DataContractJsonSerializer(this.GetType(), settings);
                serializer.WriteObject(ms, this);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// type must be Entity or a subclass. A missing file gives a new empty instance with no
        /// path when createIfNotfound is true, otherwise null. An unsupported extension also gives
        /// null, and XML load errors are rethrown to the caller.
        /// </summary>
        public static Entity Read(string path, Type type, bool createIfNotfound = false)
        {
            EntitySaveType st;
            if (!File.Exists(path))
            {
                if (createIfNotfound)
                {
                    return (Entity)Activator.CreateInstance(type);
                }
                else
                {
                    return null;
                }
            }
            if (path.ToUpper().EndsWith("." + EntitySaveType.XML.ToString()))
            {
                st = EntitySaveType.XML;
            }
            else if (path.ToUpper().EndsWith("." + EntitySaveType.JSON.ToString()))
            {
                st = EntitySaveType.JSON;
            }
            else
            {
                return null;
            }

            Entity entity = null;
            if (EntitySaveType.XML == st)
            {
                entity = Entity.LoadAsXML(path, type);
            }
            else
            {
                entity = Entity.LoadAsJSON(path, type);
            }

            // Remembers where the entity came from, so Save can be called with the same path
            // later.
            if (entity != null)
            {
                entity._path = path;
                entity._type = st;
            }
            return entity;

        }

        protected static Entity LoadAsXML(string path, Type type)
        {
            Entity entity = null;
            StreamReader sr = null;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                sr = new StreamReader(path, Encoding.UTF8);
                entity = (Entity)xmlSerializer.Deserialize(sr);
                sr.Close();
                sr.Dispose();
                sr = null;
                entity.ConvertToDictionary();
            }
            catch (Exception ex)
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                    sr = null;
                }
                throw ex;
            }
            return entity;
        }

        protected static Entity LoadAsJSON(string path, Type type)
        {
            Entity entity = null;
            string json = "";
            SimpleFile.ReadAllText(path, ref json);

            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                DataContractJsonSerializerSettings ds = new DataContractJsonSerializerSettings
                {
                    UseSimpleDictionaryFormat = true
                };
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(type, ds);
                entity = (Entity)serializer.ReadObject(ms);
            }

            return entity;
        }

        /// <summary>
        /// Virtual so subclasses can protect further keys; by default only the two timestamps are
        /// private.
        /// </summary>
        protected virtual bool IsPrivateField(string key)
        {
            return (key == CREATE_ON || key == MODIFY_ON);
        }

        public void Clean(bool cleanall = false)
        {
            // The keys are copied to an array first, because removing from a dictionary while
            // enumerating its Keys throws. The timestamps survive unless cleanall is true.
            string[] keys = new string[this._entity.Count];
            this._entity.Keys.CopyTo(keys, 0);
            for (int i = 0; i < keys.Length; i++)
            {
                if (!IsPrivateField(keys[i]) || cleanall)
                {
                    this._entity.Remove(keys[i]);
                }
            }
        }

    }
}
