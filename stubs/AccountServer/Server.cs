// Stand-in for the game's account and charge server: answers HttpManage's requests on 127.0.0.1, accounts kept in memory.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace AccountServer
{
    public class Server
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>Account ids that have logged in.</summary>
        readonly HashSet<string> loggedIn = new HashSet<string>();

        int lastAccount, lastOrder;

        public Server(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main()
        {
            Server server = new Server(8989);
            server.Start();
            Console.WriteLine("Account server stand-in on http://127.0.0.1:8989/ (Ctrl+C to stop)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // The request is the URL-escaped JSON after "?": params ("$"-joined), gm_server, method, id.
                string raw = context.Request.RawUrl;
                int query = raw.IndexOf('?');
                string reply;
                try
                {
                    using (JsonDocument request = JsonDocument.Parse(Uri.UnescapeDataString(raw.Substring(query + 1))))
                    {
                        string method = request.RootElement.GetProperty("method").GetString();
                        string[] args = request.RootElement.GetProperty("params").GetString().Split('$');
                        Console.WriteLine(method + " " + string.Join("$", args));
                        reply = JsonSerializer.Serialize(new Dictionary<string, object> { { "result", Answer(method, args) }, { "id", 1 } });
                    }
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 400;
                    reply = JsonSerializer.Serialize(new Dictionary<string, object> { { "error", e.Message }, { "id", 1 } });
                }
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>args: channel id, then the account id (the device id for CreateAccount), then the method's own.</summary>
        object Answer(string method, string[] args)
        {
            switch (method)
            {
                case "CreateAccount":
                    lastAccount++;
                    return lastAccount.ToString();
                case "Login":
                    // An id from before a restart of this server is taken as an existing account.
                    bool first = loggedIn.Add(args[1]);
                    // No month card is ever bought, and no charge is ever paid, so the daily charge stays open.
                    return new Dictionary<string, object> { { "month_card", "" }, { "is_first", first }, { "can_daily_charge", true } };
                case "ChargeRequest":
                    lastOrder++;
                    return new Dictionary<string, object> { { "order_id", lastOrder.ToString() }, { "charge_id", args[2] } };
                case "ChargeVerify":
                    // Nothing is paid here: a charge is never verified.
                    return new Dictionary<string, object> { { "id", args[2] }, { "is_pay", false } };
                case "getCardReward":
                    // Without a month card there is no card reward.
                    return new Dictionary<string, object> { { "id", args[2] }, { "reward", 0 } };
                case "ChargeGetReward":
                    return new Dictionary<string, object> { { "id", args[2] }, { "amount", args[3] } };
            }
            throw new ArgumentException("unknown method " + method);
        }
    }
}
