/*
 * Builds a search window in code. The query is sent over HTTP and the reply's places fill a list;
 * picking one raises ObtainCoordinates with its point. A search runs on the button, on Enter in
 * the text box, and once on opening when text is prefilled. A newer search, or closing the window,
 * cancels the running request.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ixtario.Controls
{
	/// <summary>
	/// Поиск по адресу: запрашивает геокодер по HTTP, показывает найденные места и передаёт
	/// координаты выбранного (ObtainCoordinates, X - долгота, Y - широта)
	/// </summary>
	public class WebRequestAdress : Form
	{
		public delegate void DelegatOfObtainCoordinates(object source, PointF coordinates);
		public event DelegatOfObtainCoordinates ObtainCoordinates;

		private Maps owner;
		private bool showObtane;
		/// <summary>
		/// Search appends the escaped query directly to this address, so the address must end where
		/// the query value belongs.
		/// </summary>
		private string geocoderAdress = "http://geocode-maps.yandex.ru/1.x/?format=json&geocode=";
		private TextBox txtAdress;
		private Button btnSearch;
		private ListBox lbResult;
		private WebClient client;

		public WebRequestAdress(Maps owner, string pathCache, bool showObtane, string adress, string sity)
		{
			this.owner = owner;
			this.showObtane = showObtane;

			Text = "Поиск";
			ClientSize = new Size(360, 240);
			txtAdress = new TextBox();
			txtAdress.SetBounds(4, 4, 272, 22);
			txtAdress.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			// City goes before address, both trimmed. A null part leaves no stray space: sity null
			// and adress " Main 5 " give "Main 5".
			txtAdress.Text = ((sity ?? "").Trim() + " " + (adress ?? "").Trim()).Trim();
			btnSearch = new Button();
			btnSearch.SetBounds(280, 3, 76, 24);
			btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnSearch.Text = "Найти";
			btnSearch.Click += delegate { Search(txtAdress.Text); };
			lbResult = new ListBox();
			lbResult.SetBounds(4, 32, 352, 204);
			lbResult.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			lbResult.DoubleClick += delegate { SelectResult(); };
			lbResult.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) SelectResult(); };
			AcceptButton = btnSearch;
			Controls.Add(txtAdress);
			Controls.Add(btnSearch);
			Controls.Add(lbResult);

			Shown += delegate { if (txtAdress.Text != "") Search(txtAdress.Text); };
		}

		/// <summary>
		/// Адрес геокодера, к которому добавляется запрос
		/// </summary>
		public string GeocoderAdress
		{
			get { return geocoderAdress; }
			set { geocoderAdress = value; }
		}

		/// <summary>
		/// Запросить геокодер; ответ (JSON с "text" и "pos": "долгота широта" каждого места)
		/// заполняет список
		/// </summary>
		public void Search(string query)
		{
			// The cancelled request completes with Cancelled set, so its late results are dropped
			// and don't mix into the new list.
			if (client != null)
				client.CancelAsync();
			lbResult.Items.Clear();
			client = new WebClient();
			client.Encoding = Encoding.UTF8;
			client.DownloadStringCompleted += (o, e) =>
			{
				// IsDisposed drops a reply that arrives after the window is gone.
				if (IsDisposed || e.Cancelled)
					return;
				if (e.Error != null)
				{
					// The error text becomes a plain list entry, which SelectResult ignores
					// because it is not a Place.
					lbResult.Items.Add(e.Error.Message);
					return;
				}
				// Names and positions are matched separately and paired by index. The i-th pos
				// takes the i-th text, or an empty name if there are fewer texts; group 1 becomes
				// X and group 2 becomes Y.
				MatchCollection texts = Regex.Matches(e.Result, "\"text\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
				MatchCollection poses = Regex.Matches(e.Result, "\"pos\"\\s*:\\s*\"([-0-9.]+) ([-0-9.]+)\"");
				for (int i = 0; i < poses.Count; i++)
				{
					PointF p = new PointF(float.Parse(poses[i].Groups[1].Value, CultureInfo.InvariantCulture),
						float.Parse(poses[i].Groups[2].Value, CultureInfo.InvariantCulture));
					// Regex.Unescape turns JSON escapes such as \" into characters.
					string name = i < texts.Count ? Regex.Unescape(texts[i].Groups[1].Value) : "";
					lbResult.Items.Add(new Place(name, p, showObtane));
				}
				if (lbResult.Items.Count == 0)
					lbResult.Items.Add("Ничего не найдено");
				else
					lbResult.SelectedIndex = 0;
			};
			client.DownloadStringAsync(new Uri(geocoderAdress + Uri.EscapeDataString(query)));
		}

		private void SelectResult()
		{
			// Plain-string entries (the error or "Ничего не найдено") fail the cast and raise
			// nothing.
			Place place = lbResult.SelectedItem as Place;
			if (place != null && ObtainCoordinates != null)
				ObtainCoordinates(this, place.Point);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (client != null)
				client.CancelAsync();
			base.OnFormClosed(e);
		}

		private class Place
		{
			public readonly string Name;
			public readonly PointF Point;
			private readonly bool showPoint;

			public Place(string name, PointF point, bool showPoint)
			{
				Name = name;
				Point = point;
				this.showPoint = showPoint;
			}

			public override string ToString()
			{
				// With showPoint the entry adds latitude, then longitude, with up to five
				// decimals. X 20.25 and Y 10.5 show as "Name (10.5, 20.25)".
				return showPoint ? Name + " (" + Point.Y.ToString("0.#####", CultureInfo.InvariantCulture) + ", " +
					Point.X.ToString("0.#####", CultureInfo.InvariantCulture) + ")" : Name;
			}
		}
	}
}
