// Stand-in for the CredentialManagement library and the Windows credential store behind it, which
// are not to be had here: each credential is kept in a file under the user's application data,
// found by its target and type.
using System;
using System.IO;

namespace CredentialManagement
{
    public enum CredentialType { DomainPassword }

    public enum PersistanceType { LocalComputer }

    public class Credential : IDisposable
    {
        public string Username;
        public string Password;
        public string Target;
        public CredentialType Type;
        public PersistanceType PersistanceType;

        private string FilePath
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CredentialManagement");
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, Type + "." + Target);
            }
        }

        public void Save()
        {
            File.WriteAllLines(FilePath, new[] { Username, Password });
        }

        public void Load()
        {
            if (File.Exists(FilePath))
            {
                string[] lines = File.ReadAllLines(FilePath);
                Username = lines[0];
                Password = lines[1];
            }
        }

        public void Delete()
        {
            File.Delete(FilePath);
        }

        public void Dispose() { }
    }
}
