public class CLangController {
    public CLangController() {
        this.mIsInitialized = false;
    }

    public bool SaveData(string in_langFile) {
        if (!this.mIsInitialized) {
            return false;
        }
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
