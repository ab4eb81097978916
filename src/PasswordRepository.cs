/*
 * Stores, reads and removes one user name and password pair in the Windows Credential Manager
 * through the CredentialManagement library. Each method builds a fresh Credential keyed by
 * PasswordName with type DomainPassword, so the save and the later reads or delete find the same
 * entry only while that name and type stay the same.
 */
using System;
using CredentialManagement;

namespace VisionConnectSetup
{
    public class PasswordRepository
    {
        /// <summary>
        /// This is the lookup key for every method, so changing it after a save points later calls
        /// at a different entry.
        /// </summary>
        public string PasswordName;

        public PasswordRepository(string passwordName)
        {
            PasswordName = passwordName;
        }

        public void SaveUserPass(string username, string password)
        {
            using (var credential = new CredentialManagement.Credential())
            {
                credential.Username = username;
                credential.Password = password;
                credential.Target = PasswordName;
                credential.Type = CredentialType.DomainPassword;
                // LocalComputer persistence keeps the entry for this user on this machine across
                // logon sessions.
                credential.PersistanceType = PersistanceType.LocalComputer;
                credential.Save();
            }
        }

        //for username use GetUsername()
        public string GetPassword()
        {
            using (var credential = new CredentialManagement.Credential())
            {
                credential.Target = PasswordName;
                credential.Type = CredentialType.DomainPassword;
                // Target and Type must be set before Load, because the stored entry is found by
                // them.
                credential.Load();
                return credential.Password;
            }
        }

        /// <summary>
        /// Reads the user name from the same entry that GetPassword reads, and loads it again on
        /// each call.
        /// </summary>
        public string GetUsername()
        {
            using (var credential = new CredentialManagement.Credential())
            {
                credential.Target = PasswordName;
                credential.Type = CredentialType.DomainPassword;
                credential.Load();
                return credential.Username;
            }
        }

        public void Delete()
        {
            using (var credential = new CredentialManagement.Credential())
            {
                credential.Target = PasswordName;
                credential.Type = CredentialType.DomainPassword;
                // The entry is loaded by target and type first, then removed from the store.
                credential.Load();
                credential.Delete();
            }
        }
    }
}
