// Stand-in for the outside map servers the IxtarioControls library (002) talks to: the web tile
// servers of its map types and the address geocoder. A host program routes the library's web
// requests here with WebRequest.DefaultWebProxy, so the library keeps its own addresses. Each
// tile request gets a 256x256 PNG showing the tile's z/x/y and layer; a geocoder request gets the
// places of the list the server was started with whose names match the query.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MapServer
{
    public class TileServer : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Dictionary<string, PointF> places;
        private readonly object drawLock = new object();
        private int tilesServed;
        private volatile bool stopped;

        /// <summary>
        /// places: name -> point (X = longitude, Y = latitude) answered by the geocoder.
        /// </summary>
        public TileServer(Dictionary<string, PointF> places)
        {
            this.places = places ?? new Dictionary<string, PointF>();
            listener.Start();
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// A proxy that sends every web request of this process's WebClients here.
        /// </summary>
        public IWebProxy Proxy
        {
            get { return new WebProxy("http://127.0.0.1:" + Port + "/", false); }
        }

        public int TilesServed
        {
            get { return tilesServed; }
        }

        private void AcceptLoop()
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    string requestLine = ReadLine(stream);
                    string host = "";
                    string line;
                    while ((line = ReadLine(stream)) != null && line != "")
                        if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                            host = line.Substring(5).Trim();
                    if (requestLine == null)
                        return;
                    string[] parts = requestLine.Split(' ');
                    if (parts.Length < 2 || parts[0] != "GET")
                    {
                        Write(stream, "405 Method Not Allowed", "text/plain", Encoding.ASCII.GetBytes("GET only"));
                        return;
                    }
                    // A proxy gets the absolute address; a direct request gets the path and Host.
                    Uri uri = parts[1].StartsWith("http", StringComparison.OrdinalIgnoreCase)
                        ? new Uri(parts[1]) : new Uri("http://" + host + parts[1]);
                    // Some tile addresses carry their parameters in the last path segment.
                    string last = uri.Segments[uri.Segments.Length - 1];
                    Dictionary<string, string> query = ParseQuery(uri.Query != "" ? uri.Query : last.Contains("=") ? last : "");
                    if (query.ContainsKey("geocode"))
                        Write(stream, "200 OK", "application/json; charset=utf-8", Encoding.UTF8.GetBytes(Geocode(query["geocode"])));
                    else
                    {
                        Tile tile = ParseTile(uri, query);
                        if (tile == null)
                            Write(stream, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("not a tile address"));
                        else
                        {
                            Write(stream, "200 OK", "image/png", DrawTile(tile));
                            Interlocked.Increment(ref tilesServed);
                        }
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        private class Tile
        {
            public int X, Y, Z;
            public string Layer;
            public bool Overlay;
        }

        /// <summary>
        /// Reads z/x/y from the address forms the library builds: x=..&y=..&z=.. parameters,
        /// t=x,y(from the bottom),z, or a path ending in /z/x/y.png.
        /// </summary>
        private static Tile ParseTile(Uri uri, Dictionary<string, string> query)
        {
            Tile tile = new Tile();
            string layer;
            if (query.ContainsKey("x") && query.ContainsKey("y") && query.ContainsKey("z"))
            {
                tile.X = int.Parse(query["x"]);
                tile.Y = int.Parse(query["y"]);
                tile.Z = int.Parse(query["z"]);
                if (query.TryGetValue("l", out layer) || query.TryGetValue("lyrs", out layer))
                    tile.Layer = layer;
                else
                    tile.Layer = uri.Segments[uri.Segments.Length - 1].Trim('/');
            }
            else if (query.ContainsKey("t"))
            {
                string[] t = query["t"].Split(',');
                if (t.Length != 3)
                    return null;
                tile.X = int.Parse(t[0]);
                tile.Z = int.Parse(t[2]);
                tile.Y = (1 << tile.Z) - 1 - int.Parse(t[1]);
                tile.Layer = "t";
            }
            else
            {
                string[] seg = uri.AbsolutePath.Replace(".png", "").Trim('/').Split('/');
                int z, x, y;
                if (seg.Length < 3 || !int.TryParse(seg[seg.Length - 3], out z) || !int.TryParse(seg[seg.Length - 2], out x)
                    || !int.TryParse(seg[seg.Length - 1], out y))
                    return null;
                tile.X = x; tile.Y = y; tile.Z = z;
                tile.Layer = seg.Length > 3 ? seg[seg.Length - 4] : "osm";
            }
            tile.Layer = uri.Host + " " + tile.Layer;
            tile.Overlay = tile.Layer.EndsWith(" skl") || tile.Layer.EndsWith(" trf") || tile.Layer.EndsWith(" h@145");
            return tile;
        }

        private byte[] DrawTile(Tile tile)
        {
            lock (drawLock)
            {
                using (Bitmap bmp = new Bitmap(256, 256, PixelFormat.Format32bppArgb))
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
                using (MemoryStream ms = new MemoryStream())
                {
                    // Base layers get a pale colour of their own and a checker by x+y; overlays
                    // stay transparent apart from their label.
                    int h = tile.Layer.GetHashCode() & 0x7fffffff;
                    Color back = Color.FromArgb(255, 200 + h % 50, 200 + (h / 50) % 50, 200 + (h / 2500) % 50);
                    if (tile.Overlay)
                        g.Clear(Color.Transparent);
                    else
                    {
                        g.Clear(back);
                        if ((tile.X + tile.Y) % 2 == 0)
                            using (Brush b = new SolidBrush(Color.FromArgb(24, Color.Black)))
                                g.FillRectangle(b, 0, 0, 256, 256);
                        g.DrawRectangle(Pens.Gray, 0, 0, 255, 255);
                    }
                    string text = "z" + tile.Z + " x" + tile.X + " y" + tile.Y;
                    g.DrawString(text, font, Brushes.Black, 8, tile.Overlay ? 40 : 8);
                    g.DrawString(tile.Layer, font, Brushes.DimGray, 8, tile.Overlay ? 58 : 26);
                    bmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Places whose name contains the query or a word of it, as a JSON feature list, each with
        /// "text" and "pos" ("longitude latitude").
        /// </summary>
        private string Geocode(string request)
        {
            StringBuilder sb = new StringBuilder("{\"response\":{\"GeoObjectCollection\":{\"featureMember\":[");
            bool first = true;
            // Matching is by plain substring against the place list given at start, unlike the
            // real geocoder, which searches its own address data. A query naming no listed place
            // gives an empty featureMember list, and each feature carries only text and pos.
            string q = request.Trim().ToLowerInvariant();
            foreach (KeyValuePair<string, PointF> place in places)
            {
                string name = place.Key.ToLowerInvariant();
                bool match = q != "" && (name.Contains(q) || q.Contains(name));
                if (!match)
                    foreach (string word in q.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        if (word.Length > 2 && name.Contains(word))
                            match = true;
                if (!match)
                    continue;
                if (!first)
                    sb.Append(',');
                first = false;
                sb.Append("{\"GeoObject\":{\"metaDataProperty\":{\"GeocoderMetaData\":{\"text\":\"")
                  .Append(place.Key.Replace("\\", "\\\\").Replace("\"", "\\\""))
                  .Append("\"}},\"Point\":{\"pos\":\"")
                  .Append(place.Value.X.ToString(CultureInfo.InvariantCulture)).Append(' ')
                  .Append(place.Value.Y.ToString(CultureInfo.InvariantCulture)).Append("\"}}}");
            }
            return sb.Append("]}}}").ToString();
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    result[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return result;
        }

        private static string ReadLine(Stream s)
        {
            List<byte> bytes = new List<byte>();
            int b;
            while ((b = s.ReadByte()) >= 0)
            {
                if (b == '\n')
                    return Encoding.ASCII.GetString(bytes.ToArray()).TrimEnd('\r');
                bytes.Add((byte)b);
            }
            return bytes.Count > 0 ? Encoding.ASCII.GetString(bytes.ToArray()) : null;
        }

        private static void Write(Stream s, string status, string type, byte[] body)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type +
                "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            s.Write(head, 0, head.Length);
            s.Write(body, 0, body.Length);
            s.Flush();
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
        }
    }
}
