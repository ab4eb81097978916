/*
 * Finds SQL Server instances on hosts db1 to db8 of vmsdata.example and tests connections to them.
 * FindServers sends a one-byte request over UDP port 1434 to each host in turn, parses the text
 * reply into SqlInstance objects, and throws if none were found. SqlInstance builds a trusted
 * connection string to the Vision database and times an open and close. SQLretr carries the
 * outcome of that test, with the elapsed seconds and either success or the caught exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Data;

namespace VisionConnectSetup
{
    /// <summary>
    /// Contains classes responsible for connecting to Vision servers to read data.
    /// </summary>
    public class SqlInstance
    {
        public string servername;
        public string instancename;
        /// <summary>
        /// The port is stored, but GetConnectionString finds the server by host and instance name
        /// only.
        /// </summary>
        public int port;

        public SqlInstance(string s, string i, int p)
        {
            servername = s;
            instancename = i;
            port = p;
        }

        public string GetConnectionString()
        {
            // For example, db2.vmsdata.example and SQL1 give Server=db2.vmsdata.example\SQL1 with
            // integrated Windows login.
            return $"Server={servername}\\{instancename};Database=Vision;Trusted_Connection=True;";
        }

        /// <summary>
        /// The time is measured with DateTime.Now and turned into seconds, so 1500 ms gives 1.5.
        /// Any exception becomes a failed SQLretr instead of being thrown to the caller.
        /// </summary>
        public SQLretr TestConnection()
        {
            DateTime t_before = DateTime.Now;
            SqlConnection conn;
            DateTime t_after;
            try{
                conn = new SqlConnection();
                conn.ConnectionString = GetConnectionString();
                conn.Open();
                conn.Close();
                t_after = DateTime.Now;
            }
            catch (Exception err)
            {
                t_after = DateTime.Now;
                return SQLretr.newFail(err, (t_after - t_before).TotalMilliseconds/1000, this);
            }
            return SQLretr.newSuccess((t_after - t_before).TotalMilliseconds / 1000, this);

        }
    }

    public static class FindServers
    {
        public static List<SqlInstance> getservers()
        {
            List<SqlInstance> ins = new List<SqlInstance>();
            int database_number = 1;

            while (true)
            {
                // Hosts are numbered 1 to 8, and the loop stops before querying db9.
                if (database_number == 9)
                {
                    break;
                }
                UdpClient client = null;
                try
                {
                    Byte[] sendbytes = new Byte[4096];
                    client = new UdpClient();
                    // Only the first address that DNS returns for the host is used.
                    IPEndPoint ep = new IPEndPoint(Dns.GetHostEntry($"db{database_number}.vmsdata.example").AddressList[0], 1434);
                    client.Client.SendTimeout = 5000;
                    client.Client.ReceiveTimeout = 5000;
                    client.Connect(ep);
                    // Sends the one-byte request, and the Receive below waits up to 5 seconds for
                    // the reply.
                    client.Send(new byte[] { 3 }, 1);
                    var endp = ep;
                    Byte[] retbytes = client.Receive(ref endp);
                    client.Close();

                    // The first 3 bytes of the reply are skipped before the rest is decoded as
                    // text.
                    Byte[] newb = new byte[retbytes.Length - 3];
                    Array.Copy(retbytes, 3, newb, 0, retbytes.Length - 3);
                    string data = System.Text.Encoding.Default.GetString(newb);
                    // Records end with ;; and fields are split on ;. For example, the record
                    // k0;DB2;k2;SQL1;k4;x;k6;y;tcp;1433 gives server DB2.vmsdata.example, instance
                    // SQL1 and port 1433.
                    data = data.Replace(";;", "\n");
                    string[] records = data.Split('\n');
                    // The blank piece after the last ;; is dropped here.
                    foreach (string record in util.removempty(records))
                    {
                        string[] param = record.Split(';');
                        SqlInstance ins_new = new SqlInstance(param[1]+ ".vmsdata.example", param[3], Convert.ToInt32(param[9]));
                        ins.Add(ins_new);
                    }
                }
                catch (Exception) { client?.Close(); break; }

                database_number++;
            }
            // The method throws only when no host gave any instance.
            if(ins.Count < 1)
            {
                throw new Exception("Failed to collect server information. Make sure that you are connected to a Vision VPN.");
            }
            return ins;
        }
    }

    /// <summary>
    /// This is the result of one TestConnection call. On success, exc, exctype and excmsg stay
    /// null.
    /// </summary>
    public class SQLretr
    {
        public string excmsg;
        public string exctype;

        public bool correct;
        public Exception exc;
        public double seconds;
        public SqlInstance instance;

        public SQLretr(SqlInstance parent)
        {
            this.instance = parent;
        }

        public static SQLretr newFail(Exception exception, double seconds, SqlInstance parent)
        {
            SQLretr s = new SQLretr(parent);
            s.exc = exception;
            s.correct = false;
            // This holds the short type name, such as SqlException, without the namespace.
            s.exctype = exception.GetType().Name;
            s.seconds = seconds;
            s.excmsg = exception.Message;
            return s;
        }

        public static SQLretr newSuccess(double seconds, SqlInstance parent)
        {
            SQLretr s = new SQLretr(parent);
            s.correct = true;
            s.seconds = seconds;
            return s;
        }
    }
}
