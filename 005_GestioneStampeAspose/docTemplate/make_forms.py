#!/usr/bin/env python3
# Writes a plain PDF form (A4 pages, AcroForm fields in a simple grid) from a spec file.
# Usage:  python3 make_forms.py [--no-labels] SPEC OUT.pdf [PAGES]
#   SPEC: UTF-8 text, one field a line "page<TAB>kind<TAB>name" (page from 1; kind text|multiline|check,
#         or label: printed text, no field, left out with --no-labels); blank lines and lines starting
#         with '#' are skipped. PAGES defaults to the highest page in SPEC.
# Text fields: /DA "/Helv 10 Tf 0 g" (Helvetica, WinAnsiEncoding, in the AcroForm /DR);
# check boxes: /AP /N << /Yes .. /Off .. >>, /AS /Off. Field names must be unique in one file.
import sys

W, H, MARGIN, COLS, ROW = 595.27, 841.89, 36, 3, 15


def pdfstr(s):
    try:
        b = s.encode("ascii")
        return b"(" + b.replace(b"\\", b"\\\\").replace(b"(", b"\\(").replace(b")", b"\\)") + b")"
    except UnicodeEncodeError:
        return b"<FEFF" + s.encode("utf-16-be").hex().upper().encode() + b">"


def main(spec, out, pages=0, labels=True):
    fields = []
    for line in open(spec, encoding="utf-8"):
        line = line.rstrip("\r\n")
        if not line.strip() or line.startswith("#"):
            continue
        page, kind, name = line.split("\t")
        if kind not in ("text", "multiline", "check", "label"):
            sys.exit("unknown kind: " + kind)
        if kind != "label" or labels:
            fields.append((int(page), kind, name))
    pages = max([pages] + [f[0] for f in fields])
    if len({f[2] for f in fields if f[1] != "label"}) != len([f for f in fields if f[1] != "label"]):
        sys.exit("duplicate field names in " + spec)

    objs = []  # objs[i] is object i+1

    def add(body):
        objs.append(body)
        return len(objs)

    catalog = add(None)
    pages_obj = add(None)
    helv = add(b"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>")
    def xobj(ops):
        return add(b"<< /Type /XObject /Subtype /Form /BBox [0 0 10 10] /Length %d >>\nstream\n%s\nendstream"
                   % (len(ops), ops))
    ap_yes = xobj(b"0 G 1 w 2 2 m 8 8 l 2 8 m 8 2 l S")
    ap_off = xobj(b"")
    page_ids = [add(None) for _ in range(pages)]
    annots = {p: [] for p in range(1, pages + 1)}
    text = {p: b"" for p in range(1, pages + 1)}
    all_fields = []
    col_w = (W - 2 * MARGIN) / COLS
    cursor = {}  # page -> (column, row)
    for page, kind, name in fields:
        col, row = cursor.get(page, (0, 0))
        rows = 4 if kind == "multiline" else 1
        if MARGIN + (row + rows) * ROW > H - MARGIN:
            col, row = col + 1, 0
        if col >= COLS:
            sys.exit("page %d: too many fields" % page)
        x = MARGIN + col * col_w
        top = H - MARGIN - row * ROW
        cursor[page] = (col, row + rows)
        if kind == "label":
            s = name.encode("cp1252").replace(b"\\", b"\\\\").replace(b"(", b"\\(").replace(b")", b"\\)")
            text[page] += b"BT /Helv 9 Tf %.2f %.2f Td (%s) Tj ET\n" % (x, top - 10, s)
            continue
        if kind == "check":
            rect = b"[%.2f %.2f %.2f %.2f]" % (x, top - 11, x + 10, top - 1)
            body = (b"<< /Type /Annot /Subtype /Widget /FT /Btn /T " + pdfstr(name) + b" /Rect " + rect +
                    b" /P %d 0 R /F 4 /V /Off /AS /Off /MK << /CA (8) >> /DA (/ZaDb 0 Tf 0 g)"
                    b" /AP << /N << /Yes %d 0 R /Off %d 0 R >> >> >>" % (page_ids[page - 1], ap_yes, ap_off))
        else:
            rect = b"[%.2f %.2f %.2f %.2f]" % (x, top - rows * ROW + 2, x + col_w - 4, top - 1)
            ff = b" /Ff 4096" if kind == "multiline" else b""
            body = (b"<< /Type /Annot /Subtype /Widget /FT /Tx /T " + pdfstr(name) + b" /Rect " + rect +
                    b" /P %d 0 R /F 4" % page_ids[page - 1] + ff + b" /DA (/Helv 10 Tf 0 g) /V () >>")
        fid = add(body)
        annots[page].append(fid)
        all_fields.append(fid)

    def refs(ids):
        return b" ".join(b"%d 0 R" % i for i in ids)

    acroform = add(b"<< /Fields [" + refs(all_fields) + b"] /DR << /Font << /Helv %d 0 R >> >>"
                   b" /DA (/Helv 0 Tf 0 g) >>" % helv)
    objs[catalog - 1] = b"<< /Type /Catalog /Pages %d 0 R /AcroForm %d 0 R >>" % (pages_obj, acroform)
    objs[pages_obj - 1] = b"<< /Type /Pages /Kids [" + refs(page_ids) + b"] /Count %d >>" % pages
    for n, pid in enumerate(page_ids, 1):
        content = add(b"<< /Length %d >>\nstream\n%s\nendstream" % (len(text[n]), text[n]))
        objs[pid - 1] = (b"<< /Type /Page /Parent %d 0 R /MediaBox [0 0 595.27 841.89] /Contents %d 0 R"
                         b" /Resources << /Font << /Helv %d 0 R >> >> /Annots [" % (pages_obj, content, helv)
                         + refs(annots[n]) + b"] >>")

    data, offs = b"%PDF-1.4\n", []
    for i, o in enumerate(objs):
        offs.append(len(data))
        data += b"%d 0 obj\n" % (i + 1) + o + b"\nendobj\n"
    xref = len(data)
    data += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objs) + 1)
    data += b"".join(b"%010d 00000 n \n" % o for o in offs)
    data += b"trailer\n<< /Size %d /Root %d 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objs) + 1, catalog, xref)
    open(out, "wb").write(data)


if __name__ == "__main__":
    args = [a for a in sys.argv[1:] if a != "--no-labels"]
    if len(args) not in (2, 3):
        sys.exit("usage: make_forms.py [--no-labels] SPEC OUT.pdf [PAGES]")
    main(args[0], args[1], int(args[2]) if len(args) == 3 else 0, "--no-labels" not in sys.argv)
