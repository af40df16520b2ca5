#!/usr/bin/env python3
"""The sample templates of `run.sh FillPDF` in the folder given: Befund.pdf (a one-page form with
text fields, the image field LOGO_FIRMA, its info entries /CONFIGFILES and /PARAMS), its config
Befund.xml, and the FRM form Pruefbericht.frm with its config Pruefbericht.xml."""
import os
import sys

folder = sys.argv[1]
os.makedirs(folder, exist_ok=True)

fields = [("OBJEKT", "Objekt"), ("NAME", "Name"), ("STRASSE", "Adresse"), ("ORT", "Ort"),
          ("FEUERSTAETTE", "Feuerstaette"), ("BEMERKUNG", "Bemerkung"), ("LOGO_FIRMA", "Logo")]


def pdf(path):
    objs = {}
    n_fields = len(fields)
    field_ids = list(range(4, 4 + n_fields))
    font_id, content_id, info_id = 4 + n_fields, 5 + n_fields, 6 + n_fields
    refs = " ".join("%d 0 R" % i for i in field_ids)
    objs[1] = "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [%s] /NeedAppearances true /DA (/Helv 0 Tf 0 g) /DR << /Font << /Helv %d 0 R >> >> >> >>" % (refs, font_id)
    objs[2] = "<< /Type /Pages /Kids [3 0 R] /Count 1 >>"
    objs[3] = "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Annots [%s] /Contents %d 0 R /Resources << /Font << /Helv %d 0 R >> >> >>" % (refs, content_id, font_id)
    text = "BT /Helv 16 Tf 50 790 Td (Befund) Tj ET\n"
    for i, (name, label) in enumerate(fields):
        y = 740 - i * 40
        logo = name.startswith("LOGO")  # an image (push button) field, for the logo importer
        objs[field_ids[i]] = "<< /Type /Annot /Subtype /Widget /FT %s /T (%s) /TU (%s) /Rect [150 %d %d %d] /DA (/Helv 10 Tf 0 g) /P 3 0 R /F 4 /MK << /BC [0 0 0] >> >>" % ("/Btn /Ff 65536" if logo else "/Tx", name, label, y - 60 * logo, 300 if logo else 500, y + 20)
        text += "BT /Helv 11 Tf 50 %d Td (%s:) Tj ET\n" % (y + 6, label)
    objs[font_id] = "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
    objs[content_id] = "<< /Length %d >>\nstream\n%sendstream" % (len(text), text)
    objs[info_id] = "<< /Title (Befund) /CONFIGFILES (Befund.xml;) /PARAMS (OBJEKT;FEUERSTAETTE;) >>"
    out = b"%PDF-1.4\n"
    offsets = {}
    for i in sorted(objs):
        offsets[i] = len(out)
        out += ("%d 0 obj\n%s\nendobj\n" % (i, objs[i])).encode("latin-1")
    xref = len(out)
    size = max(objs) + 1
    out += ("xref\n0 %d\n0000000000 65535 f \n" % size).encode()
    for i in range(1, size):
        out += ("%010d 00000 n \n" % offsets[i]).encode()
    out += ("trailer\n<< /Size %d /Root 1 0 R /Info %d 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (size, info_id, xref)).encode()
    with open(path, "wb") as f:
        f.write(out)


def write(name, text):
    with open(os.path.join(folder, name), "w", encoding="utf-8") as f:
        f.write(text)


pdf(os.path.join(folder, "Befund.pdf"))
write("Befund.xml", """<?xml version="1.0" encoding="utf-8"?>
<ParserConfig>
  <TemplateGlobals>
    <TemplateField TemplateName="ID"><Script>VALUE = [MasterRecord.Id]</Script></TemplateField>
  </TemplateGlobals>
  <TemplatePages>
    <TemplatePage PageNr="0">
      <TemplateFields>
        <TemplateField TemplateName="OBJEKT" Fieldtype="Text"><Script>VALUE = [OBJEKT.NUMMER]
B = ADDPROPERTY('BEZEICHNUNG', 'Befund')</Script></TemplateField>
        <TemplateField TemplateName="NAME" Fieldtype="Text"><Script>VALUE = [BEWOHNER.NAME1]</Script></TemplateField>
        <TemplateField TemplateName="STRASSE" Fieldtype="Text"><Script>VALUE = [ADRESSE.STRASSE]</Script></TemplateField>
        <TemplateField TemplateName="ORT" Fieldtype="Text"><Script>VALUE = [OBJEKT.ORT]</Script></TemplateField>
        <TemplateField TemplateName="FEUERSTAETTE" Fieldtype="Text"><Script>VALUE = [FEUERSTAETTE.BEZEICHNUNG]</Script></TemplateField>
        <TemplateField TemplateName="BEMERKUNG" Fieldtype="Text"><Script>VALUE = 'ohne Mangel'</Script><WritebackScript>B = ADDPROPERTY('BEMERKUNG', [This.Value])</WritebackScript></TemplateField>
      </TemplateFields>
    </TemplatePage>
  </TemplatePages>
  <ParserTables>
    <ParserTable Name="BEWOHNER"><Sql>SELECT P.* FROM OBJEKT O JOIN PERSON P ON P.ID = O.BEWOHNER WHERE O.NUMMER = @Objekt</Sql></ParserTable>
    <ParserTable Name="ADRESSE" Condition="ID = @Adresse">
      <Parameters><ParserParameter Name="@Adresse" FromTable="BEWOHNER" NameInOtherTable="ADRESSE" /></Parameters>
    </ParserTable>
  </ParserTables>
</ParserConfig>
""")
write("Pruefbericht.frm", """<?xml version="1.0" encoding="utf-8"?>
<FormConfig xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" Name="Pruefbericht.frm">
  <Properties>
    <Items>
      <PropertyItem><Key>/CONFIGFILES</Key><Value>Pruefbericht.xml;</Value></PropertyItem>
      <PropertyItem><Key>/PARAMS</Key><Value>OBJEKT;PARTEI;</Value></PropertyItem>
    </Items>
  </Properties>
  <Tabs>
    <FormTab Name="ALLGEMEIN" Label="Allgemein">
      <Fields>
        <FormField xsi:type="TextFormField" Name="NAME" Label="Name" Mandatory="true" />
        <FormField xsi:type="TextFormField" Name="BEFUND" Label="Befund" Mandatory="true" RowCount="3" />
        <FormField xsi:type="CheckBoxFormField" Name="DICHT" Label="Abgasanlage dicht" />
      </Fields>
    </FormTab>
    <FormTab Name="DIALOGE" Label="Dialoge">
      <Fields>
        <FormField xsi:type="ListBoxFormField" Name="MAENGEL" Label="Mängelliste">
          <ListFields><ListItemProperty PropName="Nummer" Title="Nummer" /><ListItemProperty PropName="Text" Title="Mangel" /></ListFields>
        </FormField>
        <FormField xsi:type="ComboBoxFormField" Name="ADRESSBUCH" Label="Adressbuch" Searchable="true" />
        <FormField xsi:type="ComboBoxFormField" Name="PARTEI" Label="Partei" Searchable="true" />
        <FormField xsi:type="ComboBoxFormField" Name="PERSON" Label="Person" Searchable="true" />
        <FormField xsi:type="ButtonFormField" Name="KESSEL" Label="Kesselkatalog" />
        <FormField xsi:type="ComboBoxFormField" Name="ORT" Label="Ort" Searchable="true">
          <Values><Items>
            <PropertyItem><Key>Graz</Key><Value>Graz</Value></PropertyItem>
            <PropertyItem><Key>Linz</Key><Value>Linz</Value></PropertyItem>
            <PropertyItem><Key>Wien</Key><Value>Wien</Value></PropertyItem>
          </Items></Values>
        </FormField>
      </Fields>
    </FormTab>
  </Tabs>
</FormConfig>
""")
write("Pruefbericht.xml", """<?xml version="1.0" encoding="utf-8"?>
<ParserConfig>
  <TemplateGlobals>
    <TemplateField TemplateName="ID"><Script>VALUE = [MasterRecord.Id]</Script></TemplateField>
  </TemplateGlobals>
  <TemplatePages>
    <TemplatePage PageNr="0">
      <TemplateFields>
        <TemplateField TemplateName="NAME" Fieldtype="Text"><Script>VALUE = [OBJEKT.NAME1]</Script><WritebackScript>B = ADDPROPERTY('NAME', [This.Value])</WritebackScript></TemplateField>
        <TemplateField TemplateName="BEFUND" Fieldtype="Text"><Script>VALUE = [FEUERSTAETTE.NOTIZ]</Script><WritebackScript>B = SETVALUE(GETRECNO('FEUERSTAETTE', 0), 'NOTIZ', [This.Value])</WritebackScript></TemplateField>
        <TemplateField TemplateName="MAENGEL" Fieldtype="Listbox"><Script>DATASOURCE = [MANGEL]</Script><DocScript>DO_ADD = 'R = HANDLEACTION(903)'</DocScript></TemplateField>
        <TemplateField TemplateName="ADRESSBUCH" Fieldtype="Combobox"><DocScript>DO_ACTION = 'R = HANDLEACTION(909, [This])'</DocScript></TemplateField>
        <TemplateField TemplateName="PARTEI" Fieldtype="Combobox"><DocScript>DO_ACTION = 'R = HANDLEACTION(910, [This])'</DocScript></TemplateField>
        <TemplateField TemplateName="PERSON" Fieldtype="Combobox"><DocScript>DO_ACTION = 'R = HANDLEACTION(913, [This])'</DocScript></TemplateField>
        <TemplateField TemplateName="KESSEL" Fieldtype="Button"><DocScript>DO_ACTION = 'R = HANDLEACTION(912, GETRECNO("FEUERSTAETTE", 0))'</DocScript></TemplateField>
        <TemplateField TemplateName="ORT" Fieldtype="Combobox"><DocScript>DO_ACTION = 'R = HANDLEACTION(911, [This])'</DocScript></TemplateField>
      </TemplateFields>
    </TemplatePage>
  </TemplatePages>
</ParserConfig>
""")
