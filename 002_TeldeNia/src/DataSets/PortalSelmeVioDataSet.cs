using System;
using System.Data;

namespace TeldeNia.DataSets
{
    /// <summary>
    /// DataSet tipado do banco PortalSelmeVio: as tabelas Bancos e Users.
    /// </summary>
    public class PortalSelmeVioDataSet : DataSet
    {
        public DataTable Bancos { get; }
        public DataTable Users { get; }

        public PortalSelmeVioDataSet()
        {
            DataSetName = "PortalSelmeVioDataSet";
            Bancos = Tables.Add("Bancos");
            var idBanco = Bancos.Columns.Add("IdBanco", typeof(int));
            idBanco.AutoIncrement = true;
            idBanco.AutoIncrementSeed = -1;
            idBanco.AutoIncrementStep = -1;
            Bancos.Columns.Add("CodigoBanco", typeof(string)).AllowDBNull = false;
            Bancos.Columns.Add("NomeBanco", typeof(string)).AllowDBNull = false;
            Bancos.PrimaryKey = new[] { idBanco };
            Users = Tables.Add("Users");
            Users.Columns.Add("IdUser", typeof(int));
        }
    }
}

namespace TeldeNia.DataSets.PortalSelmeVioDataSetTableAdapters
{
    public class BancosTableAdapter
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DataTable dataTable)
        {
            throw new NotImplementedException("[Database]");
        }

        public int Update(DataTable dataTable)
        {
            throw new NotImplementedException("[Database]");
        }
    }

    public class UsersTableAdapter
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DataTable dataTable)
        {
            throw new NotImplementedException("[Database]");
        }
    }
}
