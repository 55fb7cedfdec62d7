using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The licence client: an activation is refused, a licence file the vendor did not sign is
    /// refused, the loader lists every failure of a licence, the licence's add-ons decide the
    /// features, and the tamper check stays armed on a build that is not the vendor's. The licence
    /// client's types are internal, so they are reached through reflection.
    /// </summary>
    public class LicensingTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Assembly Program = typeof(App.Options.MainForm).Assembly;

        private static Type Type(string name) => Program.GetType(name, true);

        private static object SyncClient() => Type("Client.SyncClient").GetProperty("IsValid", Members | BindingFlags.DeclaredOnly).GetValue(null);

        private static object Get(object target, string name, Type declaring = null) =>
            (declaring ?? target.GetType()).GetProperty(name, Members | BindingFlags.DeclaredOnly).GetValue(target);

        private static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, Members).Invoke(target, args);

        [Fact]
        public async Task ALicenceFileTheVendorDidNotSignIsNotInstalled()
        {
            object client = SyncClient();
            Type updateClient = Type("Licensing.UpdateClient");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lic");
            try
            {
                File.WriteAllText(file, SignedLicence(DateTime.UtcNow.AddDays(30)));
                Task install = (Task)updateClient.GetMethod("InstallFileAsync", Members).Invoke(client, new object[] { file });
                await Assert.ThrowsAnyAsync<Exception>(() => install);
                Assert.False((bool)Get(client, "IsValid", updateClient));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public async Task ActivationIsRefusedAsItsRequestIsBuiltAndTheProgramStaysUnlicensed()
        {
            object client = SyncClient();
            Type updateClient = Type("Licensing.UpdateClient");
            // The request body's media type is a hidden text, which is no media type: building the
            // request fails, nothing is sent, and that failure is the reason the dialog shows.
            Task activation = (Task)updateClient.GetMethod("FetchRecordAsync", Members).Invoke(client,
                new object[] { "ABCDEF-GHIJKL-MNOPQR", new Standard.Licensing.Customer { Name = "Owner" } });
            FormatException refusal = await Assert.ThrowsAsync<FormatException>(() => activation);
            Assert.Equal(refusal.Message, updateClient.GetMethod("DescribeError", Members).Invoke(null, new object[] { refusal, null }));
            Assert.False((bool)Get(client, "IsValid", updateClient));
        }

        [Fact]
        public void TheLoaderListsEveryFailureOfALicenceAndItsAddOns()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lic");
            try
            {
                File.WriteAllText(file, SignedLicence(DateTime.UtcNow.AddDays(-1)));
                Type kind = Type("Licensing.ScanToolKind");
                object loader = Activator.CreateInstance(Type("Licensing.Web"), Members, null,
                    new object[] { file, Enum.ToObject(kind, 1), Activator.CreateInstance(Type("Licensing.DeviceIdentity"), true), 0 }, null);
                Task load = (Task)Call(loader, "LoadFromFileAsync");
                load.Wait();
                object result = load.GetType().GetProperty("Result").GetValue(load);

                // Expired and not signed with the vendor's key: two failures, so not valid and not
                // active; the add-on that belongs to its key is still read.
                Assert.False((bool)Get(result, "IsValid"));
                Assert.False((bool)Get(result, "IsActive"));
                Assert.Equal(2, ((Array)Get(result, "Failures")).Length);
                Array features = (Array)Get(result, "Features");
                Assert.Single(features);
                Assert.Equal("AdvancedGraphing", Get(features.GetValue(0), "Key"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FeaturesFollowTheAddOnsTheLicenceCarries()
        {
            Type ruleSet = Type("Client.SyncClient+RuleSet");
            Type info = Type("Licensing.LicenseInfo");
            string root = (string)Type("Licensing.ReportNames").GetField("RootName").GetValue(null);

            object none = Activator.CreateInstance(ruleSet, true);
            Assert.False((bool)Get(none, "IsValid"));
            Assert.False((bool)Get(none, "Http"));

            object program = NewRules(ruleSet, info, root);
            Assert.True((bool)Get(program, "IsValid"));
            Assert.True((bool)Get(program, "Http"));
            Assert.False((bool)Get(program, "AdvancedGraphing"));

            object graphing = NewRules(ruleSet, info, root, "AdvancedGraphing");
            Assert.True((bool)Get(graphing, "AdvancedGraphing"));
            Assert.False((bool)Get(graphing, "is_diag_editor_enabled"));
        }

        [Fact]
        public void TheTamperCheckArmsOnABuildTheVendorDidNotSign()
        {
            Assert.True((bool)Type("Security.StrongNameVerifier").GetProperty("IsSignatureInvalid", Members).GetValue(null));
        }

        private static object NewRules(Type ruleSet, Type info, params string[] keys)
        {
            Array rules = Array.CreateInstance(info, keys.Length);
            for (int i = 0; i < keys.Length; i++)
            {
                object rule = Activator.CreateInstance(info);
                info.GetProperty("Key").SetValue(rule, keys[i]);
                info.GetProperty("Active").SetValue(rule, true);
                rules.SetValue(rule, i);
            }
            return Activator.CreateInstance(ruleSet, Members, null, new object[] { rules }, null);
        }

        /// <summary>
        /// A licence signed with a key made here, not the vendor's, that carries one add-on.
        /// </summary>
        private static string SignedLicence(DateTime expiration)
        {
            // The add-on record and the product attribute use the program's own element names.
            Type names = Type("Licensing.LicenseInfo+LicenseNames");
            Func<string, string> name = field => (string)names.GetField(field, Members).GetValue(null);
            string addOn = Convert.ToBase64String(Encoding.UTF8.GetBytes(
                "<" + name("RootElement") + "><" + name("KeyElement") + ">AdvancedGraphing</" + name("KeyElement") + "><" +
                name("ActiveElement") + ">true</" + name("ActiveElement") + "><" + name("ValidElement") + ">true</" +
                name("ValidElement") + "></" + name("RootElement") + ">"));
            string level = (string)Type("Licensing.ReportNames").GetField("LevelName").GetValue(null);
            string body = "<License><Id>" + Guid.NewGuid() + "</Id><Type>Standard</Type><Expiration>" + expiration.ToString("R") +
                "</Expiration><Customer><Name>Test</Name><Company /><Email /></Customer>" +
                "<LicenseAttributes><Attribute name=\"" + level + "\">TouchScan</Attribute></LicenseAttributes>" +
                "<ProductFeatures><Feature name=\"AdvancedGraphing\">" + addOn + "</Feature></ProductFeatures>";
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                string signature = Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(body + "</License>"), CryptoConfig.MapNameToOID("SHA256")));
                return body + "<Signature>" + signature + "</Signature></License>";
            }
        }
    }
}
