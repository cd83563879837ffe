/*
 * xUnit tests that pin down the expected behaviour of the interface library. Booking blocks pair a
 * begin booking with an end booking. The tests check that a block fills in a missing side from the
 * side it was given, that shared fields such as account and cost centre are written to both
 * bookings, and when the status changes. Groups are checked for membership, status tracking and
 * creation through the factory and through an existing group. SecurityToken is checked for value
 * equality based on its Guid.
 */
using System;
using System.Collections.Generic;
using Teldatia.Zeiterfassung.Server.Interface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Buchungsblöcke, Gruppen und SecurityToken der Schnittstellenbibliothek.
    /// </summary>
    public class ServerInterfaceTests
    {
        /// <summary>
        /// Two fixed times, four hours apart on the same day, serve as begin and end in every block
        /// test, so time and status checks give the same result on each run.
        /// </summary>
        static readonly DateTime Acht = new DateTime(2024, 1, 15, 8, 0, 0);
        static readonly DateTime Zwoelf = new DateTime(2024, 1, 15, 12, 0, 0);

        #region Buchungsblöcke

        /// <summary>
        /// The block starts from a begin booking only. SetBuchungsende builds an ArbeitsEndeBuchung
        /// that copies the card number. Only the new end is marked newCreated, while the block as a
        /// whole becomes modified. Valid is still expected to be false after the end is added.
        /// </summary>
        [Fact]
        public void Arbeitszeit_FehlendesEndeWirdAngelegt()
        {
            ArbeitsBeginnBuchung beginn = new ArbeitsBeginnBuchung { AusweisNummer = "4711", UhrZeit = Acht };
            ManagerArbeitszeitBuchung block = new ManagerArbeitszeitBuchung(beginn, null);
            Assert.Equal(Buchungstyp.ArbeitszeitBuchung, block.GetBuchungstyp());
            Assert.False(block.Valid);

            block.SetBuchungsende(Zwoelf);
            Assert.IsType<ArbeitsEndeBuchung>(block.EndeBuchung);
            Assert.Equal("4711", block.EndeBuchung.AusweisNummer);
            Assert.Equal(Zwoelf, block.EndeBuchung.UhrZeit);
            Assert.Equal(Status.newCreated, block.StatusEndeBuchung);
            Assert.Equal(Status.normal, block.StatusBeginnBuchung);
            Assert.Equal(Status.modified, block.Status);
            Assert.False(block.Valid);
        }

        /// <summary>
        /// This mirrors the working-time case from the other side: the block starts from an end
        /// only, and the created begin takes over the card number and account code K1. Setting
        /// Konto is then checked on both the created begin and the caller's original end object,
        /// which shows the block writes through to the bookings it holds.
        /// </summary>
        [Fact]
        public void Konto_FehlenderBeginnUebernimmtKontoUndKontoAendertBeideSeiten()
        {
            ArbeitsEndeBuchung ende = new ArbeitsEndeBuchung { AusweisNummer = "4711", KontoCode = "K1", UhrZeit = Zwoelf };
            ManagerKontoBuchung block = new ManagerKontoBuchung(null, ende);
            Assert.Equal(Buchungstyp.KontoBuchung, block.GetBuchungstyp());

            block.SetBuchungsbeginn(Acht);
            ArbeitsBeginnBuchung beginn = Assert.IsType<ArbeitsBeginnBuchung>(block.BeginnBuchung);
            Assert.Equal("4711", beginn.AusweisNummer);
            Assert.Equal("K1", beginn.KontoCode);
            Assert.Equal(Status.newCreated, block.StatusBeginnBuchung);

            block.Konto = "K2";
            Assert.Equal("K2", block.Konto);
            Assert.Equal("K2", beginn.KontoCode);
            Assert.Equal("K2", ende.KontoCode);
        }

        [Fact]
        public void Projekt_FehlendesEndeUebernimmtKostenstelleUndGruppe()
        {
            // No end is given here, so the created end must copy the card number, cost centre and
            // cost group from this begin.
            ProjektBeginnBuchung beginn = new ProjektBeginnBuchung { AusweisNummer = "4711", KostenStellenNummer = "P-1", KostenGruppenNummer = "100", UhrZeit = Acht };
            ManagerProjektBuchung block = new ManagerProjektBuchung(beginn, null);
            Assert.Equal(Buchungstyp.ProjektBuchung, block.GetBuchungstyp());

            block.SetBuchungsende(Zwoelf);
            ProjektEndeBuchung ende = Assert.IsType<ProjektEndeBuchung>(block.EndeBuchung);
            // Packing the three fields into arrays checks them in a single assertion, and the
            // position of each value matters.
            Assert.Equal(new[] { "4711", "P-1", "100" }, new[] { ende.AusweisNummer, ende.KostenStellenNummer, ende.KostenGruppenNummer });

            block.Kostenstelle = "P-2";
            block.Kostengruppe = "200";
            // After the two setters, both bookings must hold P-2 and 200. The getters then read
            // back the same values.
            Assert.Equal(new[] { "P-2", "P-2", "200", "200" },
                new[] { beginn.KostenStellenNummer, ende.KostenStellenNummer, beginn.KostenGruppenNummer, ende.KostenGruppenNummer });
            Assert.Equal("P-2", block.Kostenstelle);
            Assert.Equal("200", block.Kostengruppe);
        }

        /// <summary>
        /// A per-diem block wraps one booking, and it is valid from the start. Setting the end time
        /// changes that shared booking, so the begin also reads 12:00.
        /// </summary>
        [Fact]
        public void Taggeld_BeginnUndEndeSindDieselbeBuchung()
        {
            TaggeldBuchung buchung = new TaggeldBuchung { UhrZeit = Acht };
            ManagerTaggeldBuchung block = new ManagerTaggeldBuchung(buchung);
            Assert.Equal(Buchungstyp.TaggeldBuchung, block.GetBuchungstyp());
            Assert.True(block.Valid);

            block.SetBuchungsende(Zwoelf);
            Assert.Same(block.BeginnBuchung, block.EndeBuchung);
            Assert.Equal(Zwoelf, block.BeginnBuchung.UhrZeit);
            Assert.Equal(Status.modified, block.Status);
        }

        [Fact]
        public void BlockOhneBuchungWirdAbgelehnt()
        {
            // Every block constructor must throw ArgumentException when it gets no booking at all.
            // The per-diem block takes a single argument, so null alone is enough to trigger it.
            Assert.Throws<ArgumentException>(() => new ManagerArbeitszeitBuchung(null, null));
            Assert.Throws<ArgumentException>(() => new ManagerKontoBuchung(null, null));
            Assert.Throws<ArgumentException>(() => new ManagerProjektBuchung(null, null));
            Assert.Throws<ArgumentException>(() => new ManagerTaggeldBuchung(null));
        }

        /// <summary>
        /// A block built from two existing bookings reports newCreated. Writing the same times and
        /// cost centre again must not change that status. An empty string for Kostengruppe is
        /// ignored, so the group stays 100.
        /// </summary>
        [Fact]
        public void StatusAendertSichNurBeiEchterAenderung()
        {
            ProjektBeginnBuchung beginn = new ProjektBeginnBuchung { KostenStellenNummer = "P-1", KostenGruppenNummer = "100", UhrZeit = Acht };
            ProjektEndeBuchung ende = new ProjektEndeBuchung { KostenStellenNummer = "P-1", KostenGruppenNummer = "100", UhrZeit = Zwoelf };
            ManagerProjektBuchung block = new ManagerProjektBuchung(beginn, ende);
            Assert.True(block.Valid);

            block.SetBuchungsbeginn(Acht);
            block.SetBuchungsende(Zwoelf);
            block.Kostenstelle = "P-1";
            block.Kostengruppe = "";
            Assert.Equal(Status.newCreated, block.Status);
            Assert.Equal(Status.normal, block.StatusBeginnBuchung);
            Assert.Equal("100", block.Kostengruppe);

            // A real change to the group moves the block to modified. ResetStatus brings it back
            // to normal, and SetModified forces modified without any data change.
            block.Kostengruppe = "200";
            Assert.Equal(Status.modified, block.Status);
            block.ResetStatus();
            Assert.Equal(Status.normal, block.Status);
            block.SetModified();
            Assert.Equal(Status.modified, block.Status);
        }

        #endregion

        #region Gruppen

        /// <summary>
        /// Supplies one group of each of the four kinds, each with a name, a fresh Guid, the
        /// standard flag set and a description. It adds one more group built with the parameterless
        /// constructor, so every theory also runs against a default instance.
        /// </summary>
        public static IEnumerable<object[]> Gruppen()
        {
            yield return new object[] { new MitarbeiterGruppeInterfaceObject("M", Guid.NewGuid(), true, "Mitarbeiter") };
            yield return new object[] { new ProjektGruppeInterfaceObject("P", Guid.NewGuid(), true, "Projekte") };
            yield return new object[] { new KontoGruppeInterfaceObject("K", Guid.NewGuid(), true, "Konten") };
            yield return new object[] { new BasGruppeInterfaceObject("B", Guid.NewGuid(), true, "BAS") };
            yield return new object[] { new MitarbeiterGruppeInterfaceObject() };
        }

        [Theory]
        [MemberData(nameof(Gruppen))]
        public void Gruppe_MitgliederHinzufuegenUndEntfernen(IGruppe gruppe)
        {
            Guid mitglied = Guid.NewGuid();
            Assert.False(gruppe.HasMembers());

            // Removing a member that was never added must leave the status at normal.
            gruppe.Remove(mitglied);
            Assert.Equal(Status.normal, gruppe.Status);

            gruppe.Add(mitglied);
            Assert.True(gruppe.Contains(mitglied));
            Assert.True(gruppe.HasMembers());
            Assert.Equal(Status.modified, gruppe.Status);

            // The status is reset by hand first, so the modified status checked afterwards can
            // only come from Remove.
            gruppe.Status = Status.normal;
            gruppe.Remove(mitglied);
            Assert.False(gruppe.Contains(mitglied));
            Assert.False(gruppe.HasMembers());
            Assert.Equal(Status.modified, gruppe.Status);
        }

        /// <summary>
        /// The factory's type argument is a group interface, and it picks the matching concrete
        /// class. A new group is not a standard group and gets a non-empty Id.
        /// </summary>
        [Fact]
        public void Gruppe_FabrikLiefertPassendeGruppe()
        {
            Assert.IsType<MitarbeiterGruppeInterfaceObject>(GruppenInterfaceObjectsFactory<IMitarbeitergruppe>.Create("M", "x"));
            Assert.IsType<ProjektGruppeInterfaceObject>(GruppenInterfaceObjectsFactory<IProjektgruppe>.Create("P", "x"));
            Assert.IsType<KontoGruppeInterfaceObject>(GruppenInterfaceObjectsFactory<IKontengruppe>.Create("K", "x"));
            IGruppe bas = GruppenInterfaceObjectsFactory<IBasGruppe>.Create("B", "Beschreibung");
            Assert.IsType<BasGruppeInterfaceObject>(bas);
            Assert.Equal("B", bas.Name);
            Assert.Equal("Beschreibung", bas.Beschreibung);
            Assert.False(bas.Standardgruppe);
            Assert.NotEqual(Guid.Empty, bas.Id);
            // The base interface IGruppe maps to no concrete class, so null is expected. A Create
            // call on an instance whose type does not match the requested interface also returns
            // null.
            Assert.Null(GruppenInterfaceObjectsFactory<IGruppe>.Create("G", "x"));
            Assert.Null(new MitarbeiterGruppeInterfaceObject().Create<IBasGruppe>("Neu", "x"));
        }

        /// <summary>
        /// Creating from an existing group must return the same concrete type with a new Id, no
        /// members and the standard flag off. This holds even though four of the source groups are
        /// standard groups.
        /// </summary>
        [Theory]
        [MemberData(nameof(Gruppen))]
        public void Gruppe_CreateLiefertNeueGruppeGleichenTyps(IGruppe gruppe)
        {
            IGruppe neu = gruppe.Create<IGruppe>("Neu", "Beschreibung");
            Assert.IsType(gruppe.GetType(), neu);
            Assert.Equal("Neu", neu.Name);
            Assert.False(neu.Standardgruppe);
            Assert.NotEqual(gruppe.Id, neu.Id);
            Assert.False(neu.HasMembers());
        }

        #endregion

        /// <summary>
        /// Two tokens built from the same Guid must be equal through ==, != and Equals, and must
        /// share a hash code. A token with a different Guid must be unequal.
        /// </summary>
        [Fact]
        public void SecurityToken_GleichBeiGleicherGuid()
        {
            Guid guid = Guid.NewGuid();
            SecurityToken token = new SecurityToken(guid);
            SecurityToken gleich = new SecurityToken(guid);
            SecurityToken anders = new SecurityToken(Guid.NewGuid());

            Assert.True(token == gleich);
            Assert.False(token != gleich);
            Assert.True(token.Equals(gleich));
            Assert.Equal(token.GetHashCode(), gleich.GetHashCode());
            Assert.True(token != anders);
            Assert.False(token.Equals(anders));
            // List.Contains compares with the default equality comparer, so this passes only
            // through Equals, since gleich is a different object from token.
            Assert.Contains(gleich, new List<SecurityToken> { token });

            // Null und fremde Typen sind ungleich, ohne Ausnahme.
            Assert.False(token == null || null == token || token.Equals(null) || token.Equals(guid));
            // Casting null to SecurityToken makes the comparison go through the token's own ==
            // operator, which must treat two nulls as equal.
            Assert.True(token != null && (SecurityToken)null == null);
        }
    }
}
