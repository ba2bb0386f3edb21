// Stand-in for the Parse Unity SDK (Parse.dll) and the Parse cloud behind it (the game's server),
// held in memory for the run. The "server" answers one request at a time, in the order they were issued,
// on pool threads; it keeps its own copies of the rows (saves copy in the fields set or incremented since
// the object's last save or fetch, an increment added to the row's value then; queries copy fields out).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Parse {
	public class ParseObject {
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();
		readonly Dictionary<string, object> changes = new Dictionary<string, object>();

		// An increment waiting for the next save.
		internal class Added {
			public long Amount;
		}

		public ParseObject(string className) {
			ClassName = className;
		}

		public string ClassName { get; private set; }
		public string ObjectId { get; internal set; }

		public object this[string key] {
			get {
				object value;
				if (!TryGetValue(key, out value))
					throw new KeyNotFoundException("Key '" + key + "' was not found in the ParseObject.");
				return value;
			}
			set {
				lock (fields) {
					fields[key] = value;
					changes[key] = value;
				}
			}
		}

		public void Increment(string key, long amount) {
			lock (fields) {
				object value, change;
				fields[key] = (fields.TryGetValue(key, out value) ? Convert.ToInt64(value) : 0) + amount;
				bool set = changes.TryGetValue(key, out change) && !(change is Added);
				changes[key] = set ? fields[key] : new Added { Amount = amount + (change is Added ? ((Added)change).Amount : 0) };
			}
		}

		public T Get<T>(string key) {
			object value = this[key];
			if (value is T)
				return (T)value;
			if (value == null)
				return default(T);
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		public Task SaveAsync() {
			Dictionary<string, object> copy = Snapshot();
			return ParseCloud.Run(() => ParseCloud.Save(this, copy));
		}

		public Task DeleteAsync() {
			return ParseCloud.Run(() => ParseCloud.Delete(this));
		}

		public static ParseQuery<ParseObject> GetQuery(string className) {
			return new ParseQuery<ParseObject>(className);
		}

		internal bool TryGetValue(string key, out object value) {
			lock (fields) {
				return fields.TryGetValue(key, out value);
			}
		}

		// Takes the changes since the last save or fetch: the next save sends only those.
		internal Dictionary<string, object> Snapshot() {
			lock (fields) {
				Dictionary<string, object> taken = new Dictionary<string, object>(changes);
				changes.Clear();
				return taken;
			}
		}
	}

	public class ParseUser : ParseObject {
		static volatile ParseUser currentUser;

		public ParseUser() : base("_User") {
		}

		public string Username {
			get {
				object value;
				return TryGetValue("username", out value) ? value as string : null;
			}
			set { this["username"] = value; }
		}

		public string Password { internal get; set; }

		public static ParseUser CurrentUser {
			get { return currentUser; }
		}

		public static ParseQuery<ParseUser> Query {
			get { return new ParseQuery<ParseUser>("_User"); }
		}

		public Task SignUpAsync() {
			Dictionary<string, object> copy = Snapshot();
			string password = Password;
			return ParseCloud.Run(() => {
				ParseCloud.SignUp(this, copy, password);
				currentUser = this;
			});
		}

		public static Task<ParseUser> LogInAsync(string username, string password) {
			return ParseCloud.Run(() => {
				ParseUser user = ParseCloud.LogIn(username, password);
				currentUser = user;
				return user;
			});
		}

		public static void LogOut() {
			currentUser = null;
		}
	}

	public class ParseQuery<T> where T : ParseObject {
		readonly string className;
		readonly Func<IDictionary<string, object>, bool> filter;
		readonly string orderKey;
		readonly bool descending;

		internal ParseQuery(string className) : this(className, null, null, false) {
		}

		ParseQuery(string className, Func<IDictionary<string, object>, bool> filter, string orderKey, bool descending) {
			this.className = className;
			this.filter = filter;
			this.orderKey = orderKey;
			this.descending = descending;
		}

		public ParseQuery<T> WhereEqualTo(string key, object value) {
			return Where(fields => {
				object found;
				return fields.TryGetValue(key, out found) && ParseCloud.Same(found, value);
			});
		}

		public ParseQuery<T> WhereMatchesKeyInQuery<TOther>(string key, string keyInQuery, ParseQuery<TOther> query) where TOther : ParseObject {
			return Where(fields => {
				object found;
				if (!fields.TryGetValue(key, out found))
					return false;
				return query.Rows().Any(row => {
					object other;
					return row.Fields.TryGetValue(keyInQuery, out other) && ParseCloud.Same(found, other);
				});
			});
		}

		public ParseQuery<T> OrderBy(string key) {
			return new ParseQuery<T>(className, filter, key, false);
		}

		public ParseQuery<T> OrderByDescending(string key) {
			return new ParseQuery<T>(className, filter, key, true);
		}

		public ParseQuery<T> Or(ParseQuery<T> other) {
			if (other.className != className)
				throw new ArgumentException("All of the queries in an or query must be on the same class.");
			return new ParseQuery<T>(className, fields => Matches(fields) || other.Matches(fields), orderKey, descending);
		}

		public Task<IEnumerable<T>> FindAsync() {
			return ParseCloud.Run(() => (IEnumerable<T>)Rows().Select(row => (T)(object)ParseCloud.ToObject(row)).ToList());
		}

		public Task<int> CountAsync() {
			return ParseCloud.Run(() => Rows().Count);
		}

		ParseQuery<T> Where(Func<IDictionary<string, object>, bool> test) {
			return new ParseQuery<T>(className, fields => Matches(fields) && test(fields), orderKey, descending);
		}

		bool Matches(IDictionary<string, object> fields) {
			return filter == null || filter(fields);
		}

		// Runs on the server, inside a request.
		internal List<ParseCloud.Row> Rows() {
			List<ParseCloud.Row> found = ParseCloud.Rows(className).Where(row => Matches(row.Fields)).ToList();
			if (orderKey == null)
				return found;
			List<ParseCloud.Row> keyed = found.Where(row => row.Fields.ContainsKey(orderKey)).ToList();
			IEnumerable<ParseCloud.Row> sorted = descending
				? keyed.OrderByDescending(row => row.Fields[orderKey], ParseCloud.Order)
				: keyed.OrderBy(row => row.Fields[orderKey], ParseCloud.Order);
			return sorted.Concat(found.Where(row => !row.Fields.ContainsKey(orderKey))).ToList();
		}
	}

	// The server: one store of rows, and a serial queue of requests.
	static class ParseCloud {
		internal class Row {
			public string ClassName;
			public string ObjectId;
			public string Password;
			public Dictionary<string, object> Fields = new Dictionary<string, object>();
		}

		class ValueOrder : IComparer<object> {
			public int Compare(object a, object b) {
				Normalize(ref a, ref b);
				return Comparer.Default.Compare(a, b);
			}
		}

		internal static readonly IComparer<object> Order = new ValueOrder();
		static readonly object gate = new object();
		static readonly List<Row> rows = new List<Row>();
		static Task tail = Task.CompletedTask;
		static int lastId;

		internal static Task<TResult> Run<TResult>(Func<TResult> request) {
			lock (gate) {
				Task<TResult> task = tail.ContinueWith(_ => request(), CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
				tail = task;
				return task;
			}
		}

		internal static Task Run(Action request) {
			return Run<object>(() => {
				request();
				return null;
			});
		}

		internal static List<Row> Rows(string className) {
			return rows.Where(row => row.ClassName == className).ToList();
		}

		internal static ParseObject ToObject(Row row) {
			ParseObject obj = row.ClassName == "_User" ? new ParseUser() : new ParseObject(row.ClassName);
			obj.ObjectId = row.ObjectId;
			foreach (KeyValuePair<string, object> field in row.Fields)
				obj[field.Key] = field.Value;
			obj.Snapshot();
			return obj;
		}

		internal static void Save(ParseObject obj, Dictionary<string, object> fields) {
			Row row = Insert(obj);
			foreach (KeyValuePair<string, object> field in fields) {
				object old;
				ParseObject.Added added = field.Value as ParseObject.Added;
				row.Fields[field.Key] = added == null ? field.Value : (row.Fields.TryGetValue(field.Key, out old) ? Convert.ToInt64(old) : 0) + added.Amount;
			}
		}

		internal static void Delete(ParseObject obj) {
			rows.RemoveAll(row => row.ClassName == obj.ClassName && row.ObjectId == obj.ObjectId);
		}

		internal static void SignUp(ParseUser user, Dictionary<string, object> fields, string password) {
			object username;
			if (!fields.TryGetValue("username", out username) || string.IsNullOrEmpty(username as string))
				throw new InvalidOperationException("Cannot sign up user with an empty name.");
			if (string.IsNullOrEmpty(password))
				throw new InvalidOperationException("Cannot sign up user with an empty password.");
			if (user.ObjectId != null)
				throw new InvalidOperationException("Cannot sign up a user that already exists.");
			if (FindUser((string)username) != null)
				throw new InvalidOperationException("username " + username + " already taken");
			Save(user, fields);
			FindUser((string)username).Password = password;
		}

		internal static ParseUser LogIn(string username, string password) {
			Row row = FindUser(username);
			if (row == null || row.Password != password)
				throw new InvalidOperationException("invalid login parameters");
			return (ParseUser)ToObject(row);
		}

		internal static bool Same(object a, object b) {
			Normalize(ref a, ref b);
			return object.Equals(a, b);
		}

		static Row FindUser(string username) {
			return rows.FirstOrDefault(row => row.ClassName == "_User" && row.Fields.ContainsKey("username") && Same(row.Fields["username"], username));
		}

		// Finds the object's row by ObjectId (read now, so an earlier save's id counts), or inserts a new one.
		static Row Insert(ParseObject obj) {
			string id = obj.ObjectId;
			if (id != null) {
				Row found = rows.FirstOrDefault(row => row.ClassName == obj.ClassName && row.ObjectId == id);
				if (found == null)
					throw new InvalidOperationException("object not found for update");
				return found;
			}
			// Ids here are sequential ten-digit numbers (0000000001, 0000000002, and so on),
			// unlike Parse's server, which assigns random ten-character alphanumeric ids.
			Row row = new Row { ClassName = obj.ClassName, ObjectId = (++lastId).ToString("D10") };
			rows.Add(row);
			obj.ObjectId = row.ObjectId;
			return row;
		}

		static void Normalize(ref object a, ref object b) {
			a = Number(a);
			b = Number(b);
			if (a is double && b is long)
				b = (double)(long)b;
			if (a is long && b is double)
				a = (double)(long)a;
		}

		static object Number(object value) {
			if (value is int || value is long || value is short || value is byte || value is sbyte || value is ushort || value is uint)
				return Convert.ToInt64(value);
			if (value is float || value is double || value is decimal)
				return Convert.ToDouble(value);
			return value;
		}
	}
}
