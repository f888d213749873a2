/// <summary>
/// Loads an XML file into a DataSet, accepting it only if it has a table named "main_gui", and
/// answers string lookups from it. GetItem and SaveData return an empty string or false until
/// Initialize succeeds. Saving writes a schema file under the startup path, then writes the data to
/// the given or last loaded file.
/// </summary>
public class CLangController {
    public CLangController() {
        this.mIsInitialized = false;
    }

    public bool Initialize(string in_langFile) {
        System.Data.DataSet data = LoadData(in_langFile);
        if (data == null) {
            return false;
        }
        this.mDataContainer = data;
        this.mDataFilename = in_langFile;
        this.mIsInitialized = true;
        return true;
    }

    /// <summary>
    /// Runs the same load and check as Initialize, but keeps nothing, so the current data and state
    /// stay unchanged.
    /// </summary>
    public bool InitializeTest(string in_langFile) {
        return LoadData(in_langFile) != null;
    }

    public string GetItem(string in_section, string in_key) {
        if (!this.mIsInitialized) {
            return string.Empty;
        }
        // Each section is a table read from its first row only; a missing table, no rows or an
        // absent column give an empty string.
        System.Data.DataTable table = this.mDataContainer.Tables[in_section];
        if (table == null || table.Rows.Count == 0 || !table.Columns.Contains(in_key)) {
            return string.Empty;
        }
        return table.Rows[0][in_key].ToString();
    }

    private System.Data.DataSet LoadData(string in_langFile) {
        try {
            System.Data.DataSet data = new System.Data.DataSet();
            data.ReadXml(in_langFile);
            // Any read failure is caught and reported as null, which Initialize turns into false.
            return (data.Tables["main_gui"] != null) ? data : null;
        }
        catch (System.Exception) {
            return null;
        }
    }

    public bool SaveData(string in_langFile) {
        if (!this.mIsInitialized) {
            return false;
        }
        // A non-empty name replaces the remembered one, so the parameterless SaveData later writes
        // there.
        if (in_langFile != null && in_langFile != string.Empty) {
            this.mDataFilename = in_langFile;
            this.mDataContainer.WriteXmlSchema(System.Windows.Forms.Application.StartupPath +
                @"\default.schema");
            this.mDataContainer.WriteXml(this.mDataFilename);
            return true;
        }
        return false;
    }

    public bool SaveData() {
        return SaveData(this.mDataFilename);
    }

    private bool SaveList(string in_listFile) {
        if (in_listFile != null && in_listFile != string.Empty) {
            this.mListFilename = in_listFile;
            this.mListContainer.WriteXml(this.mListFilename,
                System.Data.XmlWriteMode.WriteSchema);
            return true;
        }
        return false;
    }

    private bool SaveList() {
        return SaveList(this.mListFilename);
    }

    public void __dtor() {
        System.GC.SuppressFinalize(this);
    }

    System.Data.DataSet mDataContainer;
    string mDataFilename;
    System.Data.DataSet mListContainer;
    string mListFilename;
    bool mIsInitialized;
};
