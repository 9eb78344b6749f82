public partial class Contexts {

	/// <summary>
	/// The instance is created lazily on the first get. The setter can replace it, and a null value
	/// makes the next get build a new one.
	/// </summary>
	public static Contexts sharedInstance {
		get {
			if (_sharedInstance == null) {
				_sharedInstance = new Contexts();
			}
			return _sharedInstance;
		}
		set { _sharedInstance = value; }
	}

	static Contexts _sharedInstance;

	public UiContext ui { get; set; }
	public MetaContext meta { get; set; }
	public CoreContext core { get; set; }
	public RequestsContext requests { get; set; }

	/// <summary>
	/// Each Contexts owns four separate worlds: ui, meta, core and requests.
	/// </summary>
	public Contexts() {
		ui = new UiContext();
		meta = new MetaContext();
		core = new CoreContext();
		requests = new RequestsContext();
	}
}
