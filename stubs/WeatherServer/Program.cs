// 替身 (stand-in): 天气服务。应用读取的 Google 旧天气 API 已不存在; 这个 HttpListener 在 127.0.0.1 的指定端口上
// 回答 GET /ig/api?weather=CODE: 数据目录中的 CODE.xml, 没有这个文件时是该 API 对未知地点的回答
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WeatherServer
{
    public static class Program
    {
        private const string UnknownPlace = "<xml_api_reply version=\"1\"><weather><problem_cause data=\"\"/></weather></xml_api_reply>";

        /// <summary>
        /// 用法: WeatherServer PORT DATA_FOLDER
        /// </summary>
        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("天气服务: http://127.0.0.1:{0}/ig/api?weather={{0}}", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 开始服务, 在后台线程上回答请求, 直到listener停止
        /// </summary>
        public static HttpListener Start(int port, string dataFolder)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(() => Serve(listener, dataFolder)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, string dataFolder)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                string file = Path.Combine(dataFolder, Path.GetFileName(context.Request.QueryString["weather"] ?? "") + ".xml");
                byte[] reply = Encoding.UTF8.GetBytes(File.Exists(file) ? File.ReadAllText(file) : UnknownPlace);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }
    }
}
