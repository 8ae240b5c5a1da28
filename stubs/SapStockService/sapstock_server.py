#!/usr/bin/env python3
# Stand-in for the SAP stock availability web service (SOAP 1.1, document/literal,
# urn:CML_WS_QuotationSoftware, operation StockAvailabilty) that the generated client
# CML_WS_QuotationSoftware calls. It answers each query line from the stock it holds
# (stock.csv beside this file): the requested quantity is rounded up to whole packages
# (Condit pieces each) and is available when the stock holds that many.
import csv, math, os, sys
from decimal import Decimal, InvalidOperation
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree as ET
from xml.sax.saxutils import escape

NS = "urn:CML_WS_QuotationSoftware"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"


def load_stock(path):
    with open(path, newline="") as f:
        return {(r["Reference"], r["SurfaceFinish"]): (Decimal(r["InStock"]), Decimal(r["Condit"]))
                for r in csv.DictReader(f, delimiter=";")}


def text(node, name):
    child = node.find(name)
    return (child.text or "") if child is not None else ""


def answer_line(stock, line):
    ref, finish = text(line, "qReference"), text(line, "qSurfaceFinish")
    fields = [("IdItem", text(line, "qIdItem") or "0"), ("Reference", ref), ("SurfaceFinish", finish),
              ("SurfaceFinishExt", text(line, "qSurfaceFinishExt")),
              ("SurfaceFinishInt", text(line, "qSurfaceFinishInt")), ("Package", text(line, "qPackage")),
              ("UnitOfMesure", text(line, "qUnitOfMesure")), ("ItemLength", text(line, "qItemLength"))]
    try:
        requested = Decimal(text(line, "qQuantityRequested") or "0")
    except InvalidOperation:
        requested = Decimal(-1)
    entry = stock.get((ref, finish))
    condit, ordered, error, available, code = Decimal(0), Decimal(0), True, False, ""
    if entry is None:
        code = "UNKNOWN_REFERENCE"
    elif requested <= 0:
        code = "INVALID_QUANTITY"
        condit = entry[1]
    else:
        in_stock, condit = entry
        ordered = Decimal(math.ceil(requested / condit)) * condit
        error, available = False, ordered <= in_stock
    fields += [("Condit", condit), ("QuantityRequested", requested), ("QuantityOrdered", ordered),
               ("IsError", str(error).lower()), ("IsAvailable", str(available).lower()), ("ErrorCode", code)]
    return "<ItemList>" + "".join("<%s>%s</%s>" % (k, escape(str(v)), k) for k, v in fields) + "</ItemList>"


def answer(stock, body):
    entry = ET.fromstring(body).find(".//{%s}StockAvailabilty/StockAvailabilityEntry" % NS)
    if entry is None:
        return "<ErreurWS>No StockAvailabilityEntry</ErreurWS>"
    if not text(entry, "Token"):
        return "<ErreurWS>Token missing</ErreurWS>"
    out = "<ErreurWS></ErreurWS>"
    for header in entry.findall("StockAvailabilityQueryList"):
        out += "<StockAvailabilityResponseList>"
        for name in ("SoldTo", "SalesOrganization", "DistributionChannel"):
            out += "<%s>%s</%s>" % (name, escape(text(header, "q" + name)), name)
        out += "".join(answer_line(stock, line) for line in header.findall("qItemList"))
        out += "</StockAvailabilityResponseList>"
    return out


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            result = answer(load_stock(self.server.stock_path), body)
            xml = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>'
                   '<StockAvailabiltyResponse xmlns="%s"><StockAvailabiltyResult xmlns="">%s'
                   '</StockAvailabiltyResult></StockAvailabiltyResponse></soap:Body></soap:Envelope>'
                   % (SOAP, NS, result))
            status = 200
        except ET.ParseError as e:
            xml = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body><soap:Fault>'
                   '<faultcode>soap:Client</faultcode><faultstring>%s</faultstring></soap:Fault></soap:Body>'
                   '</soap:Envelope>' % (SOAP, escape(str(e))))
            status = 500
        data = xml.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8095
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.stock_path = os.path.join(os.path.dirname(os.path.abspath(__file__)), "stock.csv")
    server.serve_forever()
