/*
 * Copies one person's values into whichever target form the clicked field belongs to, clears those
 * copies again, and rechecks copies that already exist. The values are read from the person table
 * KE.K(196094) at a given person index. ApplyPerson and ClearPerson pick a per-form helper by the
 * field's form name (OL). The helpers take the row from ZD and derive column names from the field
 * name (PL). Each batch of writes sits between SuspendProcessing and ResumeProcessing and is
 * followed by RefreshTable on the form it touched. Refresh later matches persons back to the table
 * by first and last name through FindDependantIndex.
 */
namespace A;

/// <summary>
/// Copies a selected household member's values into the form section named by the field, and clears
/// or rechecks those links; every method works on the data object held in TaxApplication.PK or the one passed
/// in.
/// </summary>
internal class PersonDataLinker
{
	/// <summary>
	/// Forms are compared by exact name. A form that matches none of the branches leaves the data
	/// unchanged.
	/// </summary>
	public static void ApplyPerson(SSX field, int personIndex)
	{
		TaxEngineManager data = TaxApplication.CurrentEngineManager;
		string form = field.OL;
		if (form == KE.K(41306))
		{
			CopyDependant(field, personIndex, data);
		}
		else if (form == KE.K(468451))
		{
			CopyToLinkedRow(field, personIndex, data);
		}
		else if (form == KE.K(468466))
		{
			CopyNameAndBirthDate(field, personIndex, data);
		}
		else if (form == KE.K(468479))
		{
			CopyToSecondaryForm(personIndex, data);
		}
		else if (form == KE.K(158897))
		{
			CopyToPrimaryForm(personIndex, data);
		}
		else if (form == KE.K(468486))
		{
			CopyNameAndIdentifier(field, personIndex, data);
		}
		else if (form == KE.K(468495) || form == KE.K(468508) || form == KE.K(468521) || form == KE.K(468534))
		{
			// The four table forms are bracketed and refreshed here rather than inside
			// CopyToTableRow, because RefreshLinks calls that helper inside its own bracket.
			data.SuspendProcessing();
			CopyToTableRow(field.OL, field.ZD, personIndex, data);
			data.ResumeProcessing();
			data.RefreshTable(field.OL);
		}
		else if (form == KE.K(468547))
		{
			CopyEligiblePerson(field, personIndex, data);
		}
		else if (form == KE.K(468556))
		{
			CopyPersonBlock(field, personIndex, data);
		}
		else if (form == KE.K(468565))
		{
			CopyPrefixedPerson(field, personIndex, data);
		}
	}

	/// <summary>
	/// Copies five columns of the person into row 0, so the form holds one person at a time. The
	/// first two sources, KE.K(468595) and KE.K(468627), are the first-name and last-name columns
	/// used by every other copy.
	/// </summary>
	private static void CopyToPrimaryForm(int personIndex, TaxEngineManager data)
	{
		data.SuspendProcessing();
		data.SetData(KE.K(158897), KE.K(468574), 0, data.GetData(KE.K(196094), KE.K(468595), personIndex));
		data.SetData(KE.K(158897), KE.K(468606), 0, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		data.SetData(KE.K(158897), KE.K(468638), 0, data.GetData(KE.K(196094), KE.K(468657), personIndex));
		data.SetData(KE.K(158897), KE.K(468668), 0, data.GetData(KE.K(196094), KE.K(468687), personIndex));
		data.SetData(KE.K(158897), KE.K(468698), 0, data.GetData(KE.K(196094), KE.K(468717), personIndex));
		data.ResumeProcessing();
		data.RefreshTable(KE.K(158897));
	}

	/// <summary>
	/// Follows the same pattern as CopyToPrimaryForm. The first two source columns are the same,
	/// but the last three are different person columns.
	/// </summary>
	private static void CopyToSecondaryForm(int personIndex, TaxEngineManager data)
	{
		data.SuspendProcessing();
		data.SetData(KE.K(468479), KE.K(468728), 0, data.GetData(KE.K(196094), KE.K(468595), personIndex));
		data.SetData(KE.K(468479), KE.K(468751), 0, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		data.SetData(KE.K(468479), KE.K(468774), 0, data.GetData(KE.K(196094), KE.K(468795), personIndex));
		data.SetData(KE.K(468479), KE.K(468806), 0, data.GetData(KE.K(196094), KE.K(468827), personIndex));
		data.SetData(KE.K(468479), KE.K(468838), 0, data.GetData(KE.K(196094), KE.K(468859), personIndex));
		data.ResumeProcessing();
		data.RefreshTable(KE.K(468479));
	}

	/// <summary>
	/// Writes first name, KE.K(19719) and last name as one string into the clicked field. A birth
	/// date of any length other than eight leaves the three date fields untouched. The field name
	/// needs at least four characters.
	/// </summary>
	private static void CopyNameAndBirthDate(SSX field, int personIndex, TaxEngineManager data)
	{
		string fieldName = field.PL;
		data.SuspendProcessing();
		data.SetData(KE.K(468466), fieldName, data.GetData(KE.K(196094), KE.K(468595), personIndex)?.ToString() + KE.K(19719) + data.GetData(KE.K(196094), KE.K(468627), personIndex)?.ToString());
		string birthDate = data.GetString(KE.K(196094), KE.K(468870), personIndex);
		if (birthDate.Length == 8)
		{
			// Example: birth date 19850317 splits into 1985, 03 and 17, and a field name of four
			// characters plus 2 gives suffix 2 for all three target names.
			string suffix = fieldName.Substring(4);
			data.SetData(KE.K(468466), KE.K(19954) + suffix, birthDate.Substring(0, 4));
			data.SetData(KE.K(468466), KE.K(147769) + suffix, birthDate.Substring(4, 2));
			data.SetData(KE.K(468466), KE.K(468877) + suffix, birthDate.Substring(6, 2));
		}
		data.ResumeProcessing();
		data.RefreshTable(KE.K(468466));
	}

	/// <summary>
	/// Nothing is written or refreshed unless the field name contains KE.K(468880). When it does,
	/// the names go to that prefixed column pair on the field's row and the person is marked in
	/// KE.K(468899).
	/// </summary>
	private static void CopyToLinkedRow(SSX field, int personIndex, TaxEngineManager data)
	{
		int row = field.ZD;
		string prefix = "";
		if (field.PL.Contains(KE.K(468880)))
		{
			prefix = KE.K(468880);
			data.SuspendProcessing();
			data.SetData(KE.K(468451), prefix + KE.K(468889), row, data.GetData(KE.K(196094), KE.K(468595), personIndex));
			data.SetData(KE.K(468451), prefix + KE.K(468894), row, data.GetData(KE.K(196094), KE.K(468627), personIndex));
			data.SetData(KE.K(196094), KE.K(468899), personIndex, KE.K(27363));
			data.ResumeProcessing();
			data.RefreshTable(KE.K(41306));
		}
	}

	/// <summary>
	/// Checks run in order: slot number, income, marital status and then age. Only a zero income or
	/// a missing slot stops the copy; the other checks only report warnings.
	/// </summary>
	private static void CopyDependant(SSX field, int personIndex, TaxEngineManager data)
	{
		string text = field.PL;
		int number = 0;
		string prefix = "";
		// The field name needs at least four characters. Its first four select the column prefix
		// and its last character is read as the slot number.
		prefix = text.Substring(0, 4);
		text = text.Substring(text.Length - 1, 1);
		try
		{
			if (text.Length == 1)
			{
				// A last character that is not a digit throws, and the swallowed exception leaves
				// number at 0.
				number = System.Convert.ToInt32(text);
			}
		}
		catch (System.Exception)
		{
		}
		// Slot 0 is accepted only for the KE.K(468924) prefix. Example: prefix KE.K(468924) with a
		// non-digit ending writes to the unnumbered columns, while any other prefix returns before
		// writing.
		if (number <= 0 && !prefix.Equals(KE.K(468924)))
		{
			return;
		}
		string numberText = "";
		double income = data.GetValue(KE.K(196094), KE.K(468933), personIndex);
		// Any income between -0.001 and 0.01 counts as zero. For example, 0.005 stops the copy
		// with a warning unless KE.K(468940) holds KE.K(27363).
		if ((0.01 > income && income > -0.001) && !data.GetString(KE.K(196094), KE.K(468940), personIndex).Equals(KE.K(27363)))
		{
			data.ReportError(TaxEngineSeverity.WARNING, MSGID.DependantIncomeMissing);
			return;
		}
		string maritalStatus = data.GetString(KE.K(72), KE.K(89));
		int statusFlag = data.GetInt(KE.K(116), KE.K(317995));
		if (maritalStatus.Equals(KE.K(21370)) || maritalStatus.Equals(KE.K(21373)))
		{
			if (statusFlag != 1 && !data.GetString(KE.K(116), KE.K(120668)).Equals(KE.K(27363)))
			{
				data.ReportError(TaxEngineSeverity.WARNING, MSGID.MaritalStatusConflict);
			}
		}
		string birthDate = data.GetString(KE.K(196094), KE.K(468870), personIndex);
		// Age stays -1 when the birth date is not eight characters or its year does not parse, and
		// -1 skips the adult check below. Otherwise age is the fixed year in the code minus the
		// birth year.
		int age = -1;
		if (birthDate.Length == 8 && int.TryParse(birthDate.Substring(0, 4), out age))
		{
			age = 2022 - age;
		}
		string relationship = data.GetString(KE.K(196094), KE.K(468953), personIndex);
		string firstName = data.GetString(KE.K(196094), KE.K(468595), personIndex);
		if (age >= 18 && relationship.Equals(KE.K(116584)) && !TaxProcessor.EligibleDepend(data, firstName))
		{
			data.ReportError(TaxEngineSeverity.WARNING, MSGID.AdultDependantNotEligible);
		}
		data.SuspendProcessing();
		if (number > 0)
		{
			// Example: number 3 makes the target columns prefix + KE.K(468889) + "3" and prefix +
			// KE.K(468894) + "3". Number 0 leaves numberText empty.
			numberText = System.Convert.ToString(number);
		}
		data.SetData(KE.K(41306), prefix + KE.K(468889) + numberText, 0, firstName);
		data.SetData(KE.K(41306), prefix + KE.K(468894) + numberText, 0, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		// This marks the person as placed. ClearPerson blanks the same column when the slot is
		// emptied.
		data.SetData(KE.K(196094), KE.K(468966), personIndex, KE.K(27363));
		data.ResumeProcessing();
		data.RefreshTable(KE.K(41306));
	}

	/// <summary>
	/// This method has no bracket and no refresh, so callers must provide both.
	/// </summary>
	private static void CopyToTableRow(string form, int row, int personIndex, TaxEngineManager data)
	{
		// An empty identifier reports a warning and returns before any column is written, so the
		// row keeps its old values.
		if (data.GetData(KE.K(196094), KE.K(468985), personIndex).ToString().Length == 0)
		{
			data.ReportError(TaxEngineSeverity.WARNING, MSGID.IdentifierMissing);
			return;
		}
		data.SetData(form, KE.K(468996), row, data.GetData(KE.K(196094), KE.K(468595), personIndex));
		data.SetData(form, KE.K(469007), row, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		data.SetData(form, KE.K(469018), row, data.GetData(KE.K(196094), KE.K(468985), personIndex));
		data.SetData(form, KE.K(469027), row, data.GetData(KE.K(196094), KE.K(468870), personIndex));
		data.SetData(form, KE.K(469034), row, data.GetData(KE.K(196094), KE.K(469041), personIndex));
		// After the five shared columns, each of the four forms gets one numeric column of its
		// own. The first and third forms read the same source, KE.K(469052).
		if (form == KE.K(468495))
		{
			data.SetData(form, KE.K(271408), row, data.GetData(KE.K(196094), KE.K(469052), personIndex));
		}
		else if (form == KE.K(468508))
		{
			data.SetData(form, KE.K(469063), row, data.GetData(KE.K(196094), KE.K(469076), personIndex));
		}
		else if (form == KE.K(468521))
		{
			data.SetData(form, KE.K(469091), row, data.GetData(KE.K(196094), KE.K(469052), personIndex));
		}
		else if (form == KE.K(468534))
		{
			data.SetData(form, KE.K(469104), row, data.GetData(KE.K(196094), KE.K(469117), personIndex));
		}
	}

	/// <summary>
	/// Always targets row 0 of the field's form. ClearPerson resets the identifier column
	/// KE.K(383962) to 0 rather than to an empty string.
	/// </summary>
	private static void CopyNameAndIdentifier(SSX field, int personIndex, TaxEngineManager data)
	{
		data.SuspendProcessing();
		data.SetData(field.OL, KE.K(469134), 0, data.GetData(KE.K(196094), KE.K(468595), personIndex));
		data.SetData(field.OL, KE.K(469151), 0, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		data.SetData(field.OL, KE.K(383962), 0, data.GetData(KE.K(196094), KE.K(468985), personIndex));
		data.ResumeProcessing();
		data.RefreshTable(field.OL);
	}

	/// <summary>
	/// Returns false for a birth date that is not eight characters or a year that does not parse.
	/// Unless the field name contains KE.K(469168), it also returns false when KE.K(469177) does
	/// not hold KE.K(27363).
	/// </summary>
	private static bool IsEligible(TaxEngineManager data, int personIndex, string fieldName)
	{
		string birthDate = (string)data.GetData(KE.K(196094), KE.K(468870), personIndex);
		if (birthDate.Length != 8)
		{
			return false;
		}
		int birthYear = 0;
		if (!int.TryParse(birthDate.Substring(0, 4), out birthYear))
		{
			return false;
		}
		if (!fieldName.Contains(KE.K(469168)) && !((string)data.GetData(KE.K(196094), KE.K(469177), personIndex)).Equals(KE.K(27363)))
		{
			return false;
		}
		int age = 2022 - birthYear;
		// Example: an age of 70 qualifies whatever the relationship, 30 qualifies only with
		// relationship KE.K(21373), and 17 never qualifies.
		if (age >= 70 || (age >= 18 && ((string)data.GetData(KE.K(196094), KE.K(468953), personIndex)).Equals(KE.K(21373))))
		{
			return true;
		}
		return false;
	}

	private static void CopyEligiblePerson(SSX field, int personIndex, TaxEngineManager data)
	{
		data.SuspendProcessing();
		// When the person is not eligible, nothing is written: the UU opened above is closed
		// before the early return, and no refresh is needed.
		if (!IsEligible(data, personIndex, field.PL))
		{
			data.ResumeProcessing();
			return;
		}
		WriteEligiblePerson(field.PL, personIndex, data);
		data.ResumeProcessing();
		data.RefreshTable(field.OL);
	}

	/// <summary>
	/// Has no bracket of its own; CopyEligiblePerson and RefreshLinks supply it. A field name
	/// matching none of the five blocks uses the default column set. That default set is the one
	/// RefreshLinks reaches by passing KE.K(469695).
	/// </summary>
	private static void WriteEligiblePerson(string fieldName, int personIndex, TaxEngineManager data)
	{
		string relationField = KE.K(469190);
		string firstNameField = KE.K(469199);
		string idField = KE.K(469210);
		string birthDateField = KE.K(469221);
		string amountField = KE.K(469232);
		if (fieldName == KE.K(469249))
		{
			relationField = KE.K(469312);
			firstNameField = KE.K(469321);
			idField = KE.K(469332);
			birthDateField = KE.K(469343);
			amountField = KE.K(469354);
		}
		else if (fieldName == KE.K(469260))
		{
			relationField = KE.K(469371);
			firstNameField = KE.K(469382);
			idField = KE.K(469395);
			birthDateField = KE.K(469408);
			amountField = KE.K(469421);
		}
		else if (fieldName == KE.K(469273))
		{
			relationField = KE.K(469440);
			firstNameField = KE.K(469451);
			idField = KE.K(469464);
			birthDateField = KE.K(469477);
			amountField = KE.K(469490);
		}
		else if (fieldName == KE.K(469286))
		{
			relationField = KE.K(469509);
			firstNameField = KE.K(469522);
			idField = KE.K(469535);
			birthDateField = KE.K(469548);
			// The last two blocks have no amount column. The empty name makes the amount write
			// below skip for them.
			amountField = "";
		}
		else if (fieldName == KE.K(469299))
		{
			relationField = KE.K(469561);
			firstNameField = KE.K(469574);
			idField = KE.K(469587);
			birthDateField = KE.K(469600);
			amountField = "";
		}
		data.SetData(KE.K(468547), relationField, 0, data.GetData(KE.K(196094), KE.K(469041), personIndex));
		data.SetData(KE.K(468547), firstNameField, 0, data.GetData(KE.K(196094), KE.K(468595), personIndex));
		// The clicked field itself receives the last name. This is why RefreshLinks reads a
		// block's last name from the field name it passes here.
		data.SetData(KE.K(468547), fieldName, 0, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		data.SetData(KE.K(468547), idField, 0, data.GetData(KE.K(196094), KE.K(468985), personIndex));
		data.SetData(KE.K(468547), birthDateField, 0, data.GetData(KE.K(196094), KE.K(468870), personIndex));
		if (amountField.Length != 0)
		{
			// The amount is read with GetValue as a number, while every other column is copied
			// with GetData.
			data.SetData(KE.K(468547), amountField, 0, data.GetValue(KE.K(196094), KE.K(469052), personIndex));
		}
	}

	/// <summary>
	/// Chooses its columns with the same five-way test as WriteEligiblePerson, so the two must
	/// change together. The amount is reset to 0.0 instead of an empty string.
	/// </summary>
	private static void ClearEligiblePerson(SSX field, TaxEngineManager data)
	{
		data.SuspendProcessing();
		string relationField = KE.K(469190);
		string firstNameField = KE.K(469199);
		string idField = KE.K(469210);
		string birthDateField = KE.K(469221);
		string amountField = KE.K(469232);
		string fieldName = field.PL;
		if (fieldName == KE.K(469249))
		{
			relationField = KE.K(469312);
			firstNameField = KE.K(469321);
			idField = KE.K(469332);
			birthDateField = KE.K(469343);
			amountField = KE.K(469354);
		}
		else if (fieldName == KE.K(469260))
		{
			relationField = KE.K(469371);
			firstNameField = KE.K(469382);
			idField = KE.K(469395);
			birthDateField = KE.K(469408);
			amountField = KE.K(469421);
		}
		else if (fieldName == KE.K(469273))
		{
			relationField = KE.K(469440);
			firstNameField = KE.K(469451);
			idField = KE.K(469464);
			birthDateField = KE.K(469477);
			amountField = KE.K(469490);
		}
		else if (fieldName == KE.K(469286))
		{
			relationField = KE.K(469509);
			firstNameField = KE.K(469522);
			idField = KE.K(469535);
			birthDateField = KE.K(469548);
			amountField = "";
		}
		else if (fieldName == KE.K(469299))
		{
			relationField = KE.K(469561);
			firstNameField = KE.K(469574);
			idField = KE.K(469587);
			birthDateField = KE.K(469600);
			amountField = "";
		}
		data.SetData(field.OL, relationField, 0, "");
		data.SetData(field.OL, firstNameField, 0, "");
		data.SetData(field.OL, field.PL, 0, "");
		data.SetData(field.OL, idField, 0, "");
		data.SetData(field.OL, birthDateField, 0, "");
		if (amountField.Length != 0)
		{
			data.SetData(field.OL, amountField, 0, 0.0);
		}
		data.ResumeProcessing();
		data.RefreshTable(field.OL);
	}

	private static void CopyPersonBlock(SSX field, int personIndex, TaxEngineManager data)
	{
		data.SuspendProcessing();
		string relationField = KE.K(271408);
		string firstNameField = KE.K(271330);
		string lastNameField = KE.K(443705);
		string idField = KE.K(271356);
		string birthDateField = KE.K(271382);
		// The base column names apply only when the field is the base relation column
		// KE.K(271408). Any other field name must have at least six characters, and everything
		// after the sixth is appended to all five names.
		if (!field.PL.Equals(KE.K(271408)))
		{
			// Example: a field name of six characters plus 2 gives suffix 2, so every target
			// column becomes its base name + "2".
			string suffix = field.PL.Substring(6);
			relationField += suffix;
			firstNameField += suffix;
			lastNameField += suffix;
			idField += suffix;
			birthDateField += suffix;
		}
		data.SetData(field.OL, relationField, 0, data.GetData(KE.K(196094), KE.K(469041), personIndex));
		data.SetData(field.OL, firstNameField, 0, data.GetData(KE.K(196094), KE.K(468595), personIndex));
		data.SetData(field.OL, lastNameField, 0, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		data.SetData(field.OL, idField, 0, data.GetData(KE.K(196094), KE.K(468985), personIndex));
		data.SetData(field.OL, birthDateField, 0, data.GetData(KE.K(196094), KE.K(468870), personIndex));
		data.ResumeProcessing();
		data.RefreshTable(field.OL);
	}

	/// <summary>
	/// Builds the column names exactly as CopyPersonBlock does and blanks all five.
	/// </summary>
	private static void ClearPersonBlock(SSX field, TaxEngineManager data)
	{
		data.SuspendProcessing();
		string relationField = KE.K(271408);
		string firstNameField = KE.K(271330);
		string lastNameField = KE.K(443705);
		string idField = KE.K(271356);
		string birthDateField = KE.K(271382);
		if (!field.PL.Equals(KE.K(271408)))
		{
			string suffix = field.PL.Substring(6);
			relationField += suffix;
			firstNameField += suffix;
			lastNameField += suffix;
			idField += suffix;
			birthDateField += suffix;
		}
		data.SetData(field.OL, relationField, 0, "");
		data.SetData(field.OL, firstNameField, 0, "");
		data.SetData(field.OL, lastNameField, 0, "");
		data.SetData(field.OL, idField, 0, "");
		data.SetData(field.OL, birthDateField, 0, "");
		data.ResumeProcessing();
		data.RefreshTable(field.OL);
	}

	private static void CopyPrefixedPerson(SSX field, int personIndex, TaxEngineManager data)
	{
		data.SuspendProcessing();
		// Only field names starting with the last-name prefix are handled, and the suffix after
		// their first seven characters picks the block; other names close the UU with FU and
		// return.
		if (!field.PL.StartsWith(KE.K(469613)))
		{
			data.ResumeProcessing();
			return;
		}
		string suffix = field.PL.Substring(7);
		// The three names share one suffix, so last name, first name and birth date land in the
		// same numbered block.
		string lastNameField = KE.K(469613) + suffix;
		string firstNameField = KE.K(469628) + suffix;
		string birthDateField = KE.K(469643) + suffix;
		data.SetData(field.OL, firstNameField, 0, data.GetData(KE.K(196094), KE.K(468595), personIndex));
		data.SetData(field.OL, lastNameField, 0, data.GetData(KE.K(196094), KE.K(468627), personIndex));
		data.SetData(field.OL, birthDateField, 0, data.GetData(KE.K(196094), KE.K(468870), personIndex));
		data.ResumeProcessing();
		data.RefreshTable(field.OL);
	}

	/// <summary>
	/// Builds the column names exactly as CopyPrefixedPerson does and blanks the three.
	/// </summary>
	private static void ClearPrefixedPerson(SSX field, TaxEngineManager data)
	{
		data.SuspendProcessing();
		if (!field.PL.StartsWith(KE.K(469613)))
		{
			data.ResumeProcessing();
			return;
		}
		string suffix = field.PL.Substring(7);
		string lastNameField = KE.K(469613) + suffix;
		string firstNameField = KE.K(469628) + suffix;
		string birthDateField = KE.K(469643) + suffix;
		data.SetData(field.OL, lastNameField, 0, "");
		data.SetData(field.OL, firstNameField, 0, "");
		data.SetData(field.OL, birthDateField, 0, "");
		data.ResumeProcessing();
		data.RefreshTable(field.OL);
	}

	/// <summary>
	/// Chooses what to clear by the field's form name. A form that matches no branch leaves the
	/// data unchanged.
	/// </summary>
	public static void ClearPerson(SSX field)
	{
		TaxEngineManager data = TaxApplication.CurrentEngineManager;
		if (field.OL.Equals(KE.K(41306)))
		{
			string text = field.PL;
			// The dependant's index is found again by looking up the slot's stored first and last names;
			// if that or any write throws, FU still runs so the opened bracket is closed.
			string prefix = text.Substring(0, 4);
			// Mirrors CopyDependant: the KE.K(468924) prefix uses the unnumbered columns, and any
			// other prefix uses the last character as the slot number.
			if (prefix.Equals(KE.K(468924)))
			{
				text = "";
			}
			else
			{
				text = text.Substring(text.Length - 1, 1);
			}
			try
			{
				string firstNameField = prefix + KE.K(468889) + text;
				string lastNameField = prefix + KE.K(468894) + text;
				int personIndex = data.FindDependantIndex(data.GetString(KE.K(41306), firstNameField), data.GetString(KE.K(41306), lastNameField));
				data.SuspendProcessing();
				data.SetData(KE.K(41306), firstNameField, 0, "");
				data.SetData(KE.K(41306), lastNameField, 0, "");
				// Removes the placed mark that CopyDependant set on the person.
				data.SetData(KE.K(196094), KE.K(468966), personIndex, "");
				data.ResumeProcessing();
				data.RefreshTable(KE.K(41306));
				return;
			}
			catch (System.Exception)
			{
				data.ResumeProcessing();
				return;
			}
		}
		if (field.OL.Equals(KE.K(468451)))
		{
			int row = field.ZD;
			string prefix = "";
			// Like CopyToLinkedRow, this acts only when the field name contains KE.K(468880).
			if (!field.PL.Contains(KE.K(468880)))
			{
				return;
			}
			prefix = KE.K(468880);
			data.SuspendProcessing();
			data.SetData(KE.K(468451), prefix + KE.K(468889), row, "");
			data.SetData(KE.K(468451), prefix + KE.K(468894), row, "");
			data.ResumeProcessing();
			data.RefreshTable(KE.K(41306));
		}
		else
		{
			// The four table forms are recognised by the shared name prefix KE.K(469684). The
			// form-specific numeric column is still chosen by exact name, and the identifier is
			// reset to integer 0.
			if (field.OL.StartsWith(KE.K(469684)))
			{
				data.SuspendProcessing();
				data.SetData(field.OL, KE.K(468996), field.ZD, "");
				data.SetData(field.OL, KE.K(469007), field.ZD, "");
				data.SetData(field.OL, KE.K(469018), field.ZD, 0);
				data.SetData(field.OL, KE.K(469027), field.ZD, "");
				data.SetData(field.OL, KE.K(469034), field.ZD, "");
				string form = field.OL;
				if (form == KE.K(468495))
				{
					data.SetData(KE.K(468495), KE.K(271408), field.ZD, 0.0);
				}
				else if (form == KE.K(468508))
				{
					data.SetData(KE.K(468508), KE.K(469063), field.ZD, 0.0);
				}
				else if (form == KE.K(468521))
				{
					data.SetData(KE.K(468521), KE.K(469091), field.ZD, 0.0);
				}
				else if (form == KE.K(468534))
				{
					data.SetData(KE.K(468534), KE.K(469104), field.ZD, 0.0);
				}
				data.ResumeProcessing();
				data.RefreshTable(field.OL);
				return;
			}
			if (field.OL.Equals(KE.K(468486)))
			{
				data.SuspendProcessing();
				data.SetData(field.OL, KE.K(469134), 0, "");
				data.SetData(field.OL, KE.K(469151), 0, "");
				data.SetData(field.OL, KE.K(383962), 0, 0);
				data.ResumeProcessing();
				data.RefreshTable(field.OL);
			}
			else if (field.OL.Equals(KE.K(468547)))
			{
				ClearEligiblePerson(field, data);
			}
			else if (field.OL.Equals(KE.K(468556)))
			{
				ClearPersonBlock(field, data);
			}
			else if (field.OL.Equals(KE.K(468565)))
			{
				ClearPrefixedPerson(field, data);
			}
		}
	}

	/// <summary>
	/// Rechecks the current return and, when returns are linked, the spouse's engine manager with
	/// the same rules.
	/// </summary>
	public static void Refresh()
	{
		TaxEngineManager data = TaxApplication.CurrentEngineManager;
		RefreshLinks(data);
		if (data.IsLinkedReturns)
		{
			RefreshLinks(data.SpouseEngineMgr);
		}
	}

	/// <summary>
	/// Rechecks every copied person. Table rows are copied again when the person is found and
	/// cleared when not. The KE.K(468486) form is only cleared, never copied again. The default
	/// block and the KE.K(469249) block of KE.K(468547) are copied again only while the person is
	/// still eligible.
	/// </summary>
	private static void RefreshLinks(TaxEngineManager data)
	{
		string firstName = "";
		string lastName = "";
		string[] tables = new string[4] { KE.K(468495), KE.K(468508), KE.K(468521), KE.K(468534) };
		foreach (string table in tables)
		{
			int rowCount = data.RowCount(table);
			for (int row = 0; row < rowCount; row++)
			{
				firstName = data.GetString(table, KE.K(468996), row);
				lastName = data.GetString(table, KE.K(469007), row);
				// Rows with either name empty are skipped, because they are not linked to anyone.
				if (firstName.Length == 0 || lastName.Length == 0)
				{
					continue;
				}
				// Each row gets its own bracket and refresh, so a row is shown as soon as it is
				// resolved.
				data.SuspendProcessing();
				int personIndex = data.FindDependantIndex(firstName, lastName);
				if (personIndex != -1)
				{
					// Copying again picks up changes to the person. If the person's identifier has
					// become empty, CopyToTableRow warns and leaves the row as it was.
					CopyToTableRow(table, row, personIndex, data);
				}
				else
				{
					data.SetData(table, KE.K(468996), row, "");
					data.SetData(table, KE.K(469007), row, "");
					data.SetData(table, KE.K(469018), row, 0);
					data.SetData(table, KE.K(469027), row, "");
					data.SetData(table, KE.K(469034), row, "");
					if (table == KE.K(468495))
					{
						data.SetData(table, KE.K(271408), row, 0.0);
					}
					else if (table == KE.K(468508))
					{
						data.SetData(table, KE.K(469063), row, 0.0);
					}
					else if (table == KE.K(468521))
					{
						data.SetData(table, KE.K(469091), row, 0.0);
					}
					else if (table == KE.K(468534))
					{
						data.SetData(table, KE.K(469104), row, 0.0);
					}
				}
				data.ResumeProcessing();
				data.RefreshTable(table);
			}
		}
		firstName = data.GetString(KE.K(468486), KE.K(469134));
		lastName = data.GetString(KE.K(468486), KE.K(469151));
		// A match leaves the form as it is, because only a person who can no longer be found is
		// cleared.
		if (firstName.Length != 0 && lastName.Length != 0 && data.FindDependantIndex(firstName, lastName) == -1)
		{
			data.SuspendProcessing();
			data.SetData(KE.K(468486), KE.K(469134), 0, "");
			data.SetData(KE.K(468486), KE.K(469151), 0, "");
			data.SetData(KE.K(468486), KE.K(383962), 0, 0);
			data.ResumeProcessing();
			data.RefreshTable(KE.K(468486));
		}
		firstName = data.GetString(KE.K(468547), KE.K(469199));
		lastName = data.GetString(KE.K(468547), KE.K(469695));
		if (firstName.Length != 0 && lastName.Length != 0)
		{
			data.SuspendProcessing();
			int personIndex = data.FindDependantIndex(firstName, lastName);
			// Passing the default last-name column as the field name applies the same KE.K(469168)
			// rule that CopyEligiblePerson applied when that field was clicked.
			if (personIndex == -1 || !IsEligible(data, personIndex, KE.K(469695)))
			{
				// Besides the columns that WriteEligiblePerson writes, six more columns of the
				// block are blanked. The identifier becomes integer 0 and the amount 0.0.
				data.SetData(KE.K(468547), KE.K(469190), 0, "");
				data.SetData(KE.K(468547), KE.K(469695), 0, "");
				data.SetData(KE.K(468547), KE.K(469199), 0, "");
				data.SetData(KE.K(468547), KE.K(469210), 0, 0);
				data.SetData(KE.K(468547), KE.K(469221), 0, "");
				data.SetData(KE.K(468547), KE.K(469706), 0, "");
				data.SetData(KE.K(468547), KE.K(469719), 0, "");
				data.SetData(KE.K(468547), KE.K(469732), 0, "");
				data.SetData(KE.K(468547), KE.K(469745), 0, "");
				data.SetData(KE.K(468547), KE.K(469758), 0, "");
				data.SetData(KE.K(468547), KE.K(469771), 0, "");
				data.SetData(KE.K(468547), KE.K(469232), 0, 0.0);
			}
			else
			{
				WriteEligiblePerson(KE.K(469695), personIndex, data);
			}
			data.ResumeProcessing();
			data.RefreshTable(KE.K(468547));
		}
		firstName = data.GetString(KE.K(468547), KE.K(469321));
		lastName = data.GetString(KE.K(468547), KE.K(469249));
		if (firstName.Length != 0 && lastName.Length != 0)
		{
			data.SuspendProcessing();
			int personIndex = data.FindDependantIndex(firstName, lastName);
			// Does the same for the KE.K(469249) block with its own columns, including six extra
			// columns and amount KE.K(469354).
			if (personIndex == -1 || !IsEligible(data, personIndex, KE.K(469249)))
			{
				data.SetData(KE.K(468547), KE.K(469312), 0, "");
				data.SetData(KE.K(468547), KE.K(469249), 0, "");
				data.SetData(KE.K(468547), KE.K(469321), 0, "");
				data.SetData(KE.K(468547), KE.K(469332), 0, 0);
				data.SetData(KE.K(468547), KE.K(469343), 0, "");
				data.SetData(KE.K(468547), KE.K(469784), 0, "");
				data.SetData(KE.K(468547), KE.K(469797), 0, "");
				data.SetData(KE.K(468547), KE.K(469810), 0, "");
				data.SetData(KE.K(468547), KE.K(469823), 0, "");
				data.SetData(KE.K(468547), KE.K(469836), 0, "");
				data.SetData(KE.K(468547), KE.K(469849), 0, "");
				data.SetData(KE.K(468547), KE.K(469354), 0, 0.0);
			}
			else
			{
				WriteEligiblePerson(KE.K(469249), personIndex, data);
			}
			data.ResumeProcessing();
			data.RefreshTable(KE.K(468547));
		}
	}
}
